/*
 * Supplies Simplified Chinese text for the DevExpress print preview and export UI by overriding
 * the two PreviewLocalizer members that report the language and turn a PreviewStringId into
 * display text. The lookup is one switch whose case labels are integers cast to PreviewStringId,
 * so each translation is tied to a member's numeric value rather than its name. Any id without a
 * case goes to the base localizer, so text not translated here still resolves. The class holds no
 * state, and each call depends only on the id it receives.
 */
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.Cn {
    /// <summary>
    /// Adds no fields and declares no constructor, so an instance needs no setup. It overrides only
    /// Language and GetLocalizedString; all other PreviewLocalizer behaviour is inherited
    /// unchanged.
    /// </summary>
    public class XLocallizerPrinting : PreviewLocalizer {

        /// <summary>
        /// Returns a fixed culture name for Simplified Chinese. The value does not depend on the
        /// current thread culture or on any id passed to GetLocalizedString.
        /// </summary>
        public override string Language {
            get {
                return "zh-CHS";
            }
        }
        /// <summary>
        /// Resolves the id by matching its underlying integer against the case labels below and
        /// returning the fixed string for the first match. For example, (PreviewStringId)2 matches
        /// its case and returns "确定", while (PreviewStringId)0 has no case and is passed to the
        /// base implementation. Nothing is cached or built at run time: every string is a literal,
        /// so two calls with the same id return the same text.
        /// </summary>
        public override string GetLocalizedString(PreviewStringId id) {
            // The order of case labels has no effect on which one matches, so entries can be
            // regrouped freely. Each integer may appear only once, because a repeated label in the
            // same switch does not compile. Because the labels are numeric casts, renumbering the
            // enum in the referenced printing library would silently attach these texts to
            // different members.
            switch (id) {

            // The ids from 250 to 253 and 1 to 4 give the names of the main menu, status bar and
            // toolbar, a "from" label, and the common dialog buttons Apply, Cancel, Help and OK.
            case (PreviewStringId)252: return "主菜单";
            case (PreviewStringId)253: return "状态条";
            case (PreviewStringId)251: return "工具条";
            case (PreviewStringId)4: return "应用";
            case (PreviewStringId)1: return "取消";
            case (PreviewStringId)3: return "帮助";
            case (PreviewStringId)2: return "确定";
            case (PreviewStringId)250: return "来自";
            // Texts for the password confirmation dialogs: the mismatch error, and the title,
            // label and explanation shown when confirming a document-open password and a
            // permissions password.
            case (PreviewStringId)290: return "确认密码不匹配。请从头开始，并再次输入密码。";
            case (PreviewStringId)284: return "确认文档打开密码";
            case (PreviewStringId)286: return "文档打开密码";
            case (PreviewStringId)285: return "请确认文档打开密码。请务必记下密码。需要它打开该文档。";
            case (PreviewStringId)287: return "确认密码权限";
            // The & in "(&P)" is part of the returned string. A label control that treats & as a
            // mnemonic prefix underlines P instead of showing the ampersand, so keep it when
            // editing.
            case (PreviewStringId)289: return "(&P) 权限密码：";
            case (PreviewStringId)288: return "请确认许可密码。请务必记下密码。你会需要它在将来更改这些设置。";
            // The ids from 291 to 301 form one options group: output mode choices (different
            // files, single file, single file page by page), page range, page border colour and
            // width, removing carriage returns, a title field, and embedding images in HTML.
            case (PreviewStringId)295: return "个性化设置：";
            case (PreviewStringId)298: return "在 HTML 中嵌入图像";
            case (PreviewStringId)291: return "输出模式：";
            case (PreviewStringId)294: return "不同的文件";
            case (PreviewStringId)292: return "排成一列";
            case (PreviewStringId)293: return "逐页排成一列";
            case (PreviewStringId)301: return "页面边界颜色：";
            case (PreviewStringId)300: return "页面边界宽度：";
            case (PreviewStringId)299: return "页面范围：";
            case (PreviewStringId)297: return "删除回车";
            case (PreviewStringId)296: return "标题：";
            // The ids from 327 to 336 form another export options group: export mode, page range,
            // page border colour and width, image format, resolution in dpi, and a compression
            // option.
            case (PreviewStringId)327: return "导出模式：";
            case (PreviewStringId)330: return "不同的文件";
            case (PreviewStringId)328: return "单个文件";
            case (PreviewStringId)329: return "单文件页的页";
            case (PreviewStringId)334: return "图象格式：";
            case (PreviewStringId)333: return "页面边框颜色：";
            case (PreviewStringId)332: return "页面边框宽度：";
            case (PreviewStringId)331: return "页面范围：";
            case (PreviewStringId)335: return "分辨率 （dpi）：";
            case (PreviewStringId)336: return "压缩格式";
            // The ids from 279 to 283 are choices in a list of allowed changes, from none through
            // inserting, deleting and rotating pages and filling form fields and signing, to
            // everything except extracting pages.
            case (PreviewStringId)283: return "除了提取页面";
            case (PreviewStringId)282: return "注释、 填写表单域，和签名的现有签名域";
            case (PreviewStringId)281: return "在表单域中填写及签署的现有签名域";
            case (PreviewStringId)280: return "插入、 删除和旋转页面";
            case (PreviewStringId)279: return "无";
            // The ids from 259 to 278 cover a group of document options: page range, image
            // compression and conversion to JPEG, fonts not to embed, security password, image
            // quality levels, document properties such as application, author, title, subject and
            // keywords, printing resolution, and showing the print dialog when the document opens.
            case (PreviewStringId)261: return "压缩格式";
            case (PreviewStringId)260: return "将图像转换为 Jpeg";
            case (PreviewStringId)272: return "应用软件：";
            case (PreviewStringId)271: return "作者：";
            case (PreviewStringId)275: return "关键字：";
            case (PreviewStringId)274: return "主题：";
            case (PreviewStringId)273: return "标题：";
            case (PreviewStringId)265: return "图象质量：";
            case (PreviewStringId)269: return "高";
            case (PreviewStringId)270: return "最高";
            case (PreviewStringId)267: return "低";
            case (PreviewStringId)266: return "最低";
            case (PreviewStringId)268: return "中等";
            case (PreviewStringId)263: return "不插入这些字体：";
            case (PreviewStringId)259: return "页面范围：";
            case (PreviewStringId)264: return "安全密码：";
            // The ids 552 to 554 sit apart from the other security texts numerically but carry
            // related labels: document open password, permissions, and a "(none)" placeholder.
            // Their position in the switch does not affect lookup.
            case (PreviewStringId)552: return "文档打开口令";
            case (PreviewStringId)554: return "(无)";
            case (PreviewStringId)553: return "权限";
            case (PreviewStringId)278: return "高分辨率";
            case (PreviewStringId)277: return "低分辨率 (150 dpi)";
            case (PreviewStringId)276: return "无";
            case (PreviewStringId)262: return "打开显示打印对话框";
            // The ids from 302 to 306 are another export mode group, with single file and single
            // file page by page choices, page range and an option for exporting watermarks.
            case (PreviewStringId)302: return "导出模式：";
            case (PreviewStringId)303: return "单个文件";
            case (PreviewStringId)304: return "单文件页的页";
            case (PreviewStringId)306: return "出口水印";
            case (PreviewStringId)305: return "页面范围：";
            // The ids from 307 to 313 are options for delimited text output: encoding, the text
            // export mode with its two choices, quoting strings that contain the separator, and
            // the separator label with TAB as one choice.
            case (PreviewStringId)309: return "编码：";
            case (PreviewStringId)311: return "文本导出模式：";
            case (PreviewStringId)313: return "文本";
            case (PreviewStringId)312: return "价值";
            case (PreviewStringId)310: return "引号字符串分隔符";
            case (PreviewStringId)307: return "文本分隔器：";
            case (PreviewStringId)308: return "TAB";
            // The ids from 314 to 321 are spreadsheet export options: showing grid lines,
            // exporting values in their format, exporting hyperlinks, the sheet name, export mode
            // and page range.
            case (PreviewStringId)316: return "出口超链接";
            case (PreviewStringId)318: return "导出模式：";
            case (PreviewStringId)320: return "不同的文件";
            case (PreviewStringId)319: return "单个文件";
            case (PreviewStringId)321: return "页面范围：";
            case (PreviewStringId)317: return "工作表的名称：";
            case (PreviewStringId)314: return "显示栅格线";
            case (PreviewStringId)315: return "以相应格式输出值";
            case (PreviewStringId)322: return "导出模式：";
            case (PreviewStringId)325: return "不同的文件";
            case (PreviewStringId)323: return "单个文件";
            case (PreviewStringId)324: return "单文件页的页";
            case (PreviewStringId)326: return "页面范围：";
            // The ids from 338 to 343 label a compression setting and its levels from no
            // compression to maximum. They are listed in the order they read best, not in id
            // order, which the switch allows.
            case (PreviewStringId)338: return "压缩：";
            case (PreviewStringId)342: return "快速";
            case (PreviewStringId)341: return "最大值";
            case (PreviewStringId)340: return "正常";
            case (PreviewStringId)339: return "不压缩";
            case (PreviewStringId)343: return "超级快";

            // The ids from 344 to 350 are document property labels: creator, category, title,
            // subject, keywords, version and description, with 337 adding one more page range
            // label.
            case (PreviewStringId)345: return "类别：";
            case (PreviewStringId)344: return "创建者:";
            case (PreviewStringId)350: return "说明：";
            case (PreviewStringId)348: return "关键字：";
            case (PreviewStringId)347: return "主题：";
            case (PreviewStringId)346: return "标题:";
            case (PreviewStringId)349: return "版本：";
            case (PreviewStringId)337: return "页面范围：";

            // The ids from 351 to 362 are dialog titles for each format's export options, plus the
            // prompt for choosing a folder to save output to. Format names such as Pdf and XLSX
            // are kept in Latin letters.
            case (PreviewStringId)356: return "Csv输出选项";
            case (PreviewStringId)358: return "Html输出选项";
            case (PreviewStringId)357: return "图象输出选项";
            case (PreviewStringId)359: return "Mht输出选项";
            case (PreviewStringId)361: return "原有格式选项";
            case (PreviewStringId)352: return "Pdf输出选项";
            case (PreviewStringId)360: return "Rtf输出选项";
            case (PreviewStringId)355: return "文本输出选项";
            case (PreviewStringId)353: return "Xls输出选项";
            case (PreviewStringId)354: return "XLSX 导出选项";
            case (PreviewStringId)362: return "XPS 导出选项";
            case (PreviewStringId)351: return "选择一个文件夹保存输出文档：";
            // The ids from 149 to 154 give unit names (inches, millimetres) and the four page
            // margin labels.
            case (PreviewStringId)152: return "下页边距";
            case (PreviewStringId)149: return "英寸";
            case (PreviewStringId)153: return "左页边距";
            case (PreviewStringId)150: return "毫米";
            case (PreviewStringId)154: return "右页边距";
            case (PreviewStringId)151: return "上页边距";
            // Ids in the 225 to 243 range are menu captions (file, view, print, export, send,
            // exit, colour, watermark, zoom presets). Ids between 56 and 71 name exportable file
            // types. Several captions repeat texts given elsewhere, such as the toolbar and status
            // bar names, under different ids.
            case (PreviewStringId)238: return "颜色...";
            case (PreviewStringId)227: return "背景...";
            case (PreviewStringId)62: return "CSV文件";
            case (PreviewStringId)233: return "退出";
            case (PreviewStringId)231: return "输出到";
            case (PreviewStringId)225: return "文件";
            case (PreviewStringId)60: return "图象文件";
            case (PreviewStringId)71: return "HTML文件";
            case (PreviewStringId)64: return "MHT文件";
            case (PreviewStringId)57: return "页面布局";
            case (PreviewStringId)228: return "页面调整";
            case (PreviewStringId)56: return "PDF文件";
            case (PreviewStringId)229: return "打印...";
            case (PreviewStringId)230: return "打印";
            case (PreviewStringId)69: return "RTF文件";
            case (PreviewStringId)232: return "以...格式发送";
            case (PreviewStringId)59: return "文本文件";
            case (PreviewStringId)226: return "视图";
            case (PreviewStringId)236: return "继续";
            case (PreviewStringId)237: return "朝向";
            case (PreviewStringId)235: return "状态条";
            case (PreviewStringId)234: return "工具条";
            case (PreviewStringId)239: return "水印...";
            case (PreviewStringId)66: return "Excel文件";
            case (PreviewStringId)67: return "XLSX 文件";
            case (PreviewStringId)240: return "页面宽度";
            case (PreviewStringId)241: return "文本宽度";
            case (PreviewStringId)243: return "两页";
            case (PreviewStringId)242: return "整个页面";
            case (PreviewStringId)108: return "页面";
            // The ids from 109 to 148 are messages and errors for printing, export size limits,
            // invalid input and search results. The size limits written into the text are fixed
            // literals and are not checked against any value in this code.
            case (PreviewStringId)137: return "输出文件过大。请尝试减少图像分辨率，或选择另一个出口模式。";
            case (PreviewStringId)135: return "输出文件过大。尽量减少它的页数，或将它拆分成多个文档。";
            case (PreviewStringId)136: return "输出文件是创建一个 JPEG 文件太大。请选择另一个图像格式或另一个出口模式。";
            // "{0}" is a composite-format placeholder. When the text is passed through
            // String.Format, the first argument replaces it, so any edit must keep the placeholder
            // or the argument will no longer appear.
            case (PreviewStringId)123: return "这个进程无法读取文件//{0}//，因为它正在被另一个进程使用。";
            case (PreviewStringId)147: return "无法加载指定的文件，因为它不包含有效的 XML 数据或者超过了允许的大小。";
            case (PreviewStringId)127: return "控件太小无法显示条码。";
            case (PreviewStringId)145: return "打印";
            case (PreviewStringId)110: return "建立文档...";
            case (PreviewStringId)116: return "警告！";
            case (PreviewStringId)109: return "该文档不包含任何页。";
            case (PreviewStringId)124: return "文件//{0}//被设置为只读，再试一次使用不同的文件名。";
            case (PreviewStringId)119: return "字体大小不能设置为0或者负数。";
            case (PreviewStringId)144: return "没有编号 {0} 本文档中的页。";
            case (PreviewStringId)118: return "这不是有效的页面范围";
            // Two placeholders give the lower and upper bounds of the allowed range. Formatted
            // with 1 and 100 the text reads "数字大小必须界于1，100之间。".
            case (PreviewStringId)121: return "数字大小必须界于{0}，{1}之间。";
            case (PreviewStringId)130: return "不能超过 1033 个字节的二进制数据。";
            case (PreviewStringId)128: return "文本中有无效字符。";
            case (PreviewStringId)129: return "无效的文本格式";
            case (PreviewStringId)122: return "这不是一个有效的度量值。";
            case (PreviewStringId)112: return "没有安装打印机。";
            // DifferentFiles, SingleFile and SingleFilePageByPage are left in English inside the
            // Chinese sentence, so the message names the modes as they are spelled in code.
            case (PreviewStringId)134: return "文档无法导出到流中的 DifferentFiles 模式。而是使用 SingleFile 或 SingleFilePageByPage 模式。";
            case (PreviewStringId)148: return "不存在指定的参数： {0}。";
            case (PreviewStringId)120: return "尚不支持该字体";
            case (PreviewStringId)125: return "你想打开该文件吗？";
            case (PreviewStringId)126: return "输出";
            case (PreviewStringId)117: return "一个或多个页边距被设置到也可打印的页面范围之外，是否要继续？";
            case (PreviewStringId)146: return "路径过长。尝试较短的名称。";
            case (PreviewStringId)131: return "完成对整个文档的搜索";
            case (PreviewStringId)133: return "准备就绪";
            case (PreviewStringId)132: return "总共发现：";
            case (PreviewStringId)111: return "网络打印机无法使用。";
            case (PreviewStringId)115: return "当前打印机不支持所选择页面大小。一定要继续吗？";
            case (PreviewStringId)113: return "打印机的名字是无效的。请检查打印机的设置。";
            case (PreviewStringId)114: return "在打印文档时出错。";
            // The ids 138 to 141 are the row and column limit messages for the two spreadsheet
            // formats. Their limits (65536 rows, 256 columns, 1048576 rows, 16384 columns) are
            // literal text.
            case (PreviewStringId)139: return "创建的 XLS 文件是 XLS 格式，太大的因为它包含超过 256 列。请尝试使用中兑换 XLSX 格式，来代替。";
            case (PreviewStringId)138: return "创建的 XLS 文件是 XLS 格式，太大的因为它包含超过 65536 行。请尝试使用中兑换 XLSX 格式，来代替。";
            case (PreviewStringId)141: return "创建中兑换 XLSX 文件是中兑换 XLSX 格式，太大的因为它包含多个 16384 列。请尝试减少您的报表中的列的数量，并再次将报表导出到中兑换 XLSX。";
            case (PreviewStringId)140: return "创建中兑换 XLSX 文件是 XLSX 格式，太大的因为它包含多个 1048576 行。请尝试减少您的报表中的行并再次将报表导出到 XLSX。";

            // The string follows the file dialog filter layout of description and pattern pairs
            // separated by "|". Every "{0}" is filled by the same argument, so formatting with
            // ".prnx" yields "预览文档文件 (*.prnx)|*.prnx|所有文件 (*.*)|*.*", followed by a plain
            // all-files pair.
            case (PreviewStringId)550: return "预览文档文件 (*{0})|*{0}|所有文件 (*.*)|*.*";
            case (PreviewStringId)551: return "打开";

            // The ids from 244 to 248 are bracketed field names for page header and footer
            // content. The bracket text is returned as written.
            case (PreviewStringId)246: return "[已打印数据]";
            case (PreviewStringId)244: return "[第 # 页]";
            case (PreviewStringId)245: return "[第 # 页，共 # 页]";
            case (PreviewStringId)247: return "[打印耗时]";
            case (PreviewStringId)248: return "[用户名]";

            // Ribbon commands mostly come as groups of three ids: a short caption, a one-sentence
            // description, and a second caption, sometimes with a keyboard shortcut added. For
            // example 394, 455 and 424 all describe closing the print preview.
            case (PreviewStringId)557: return "参数";
            case (PreviewStringId)556: return "重置";
            case (PreviewStringId)555: return "提交";
            case (PreviewStringId)6: return "预览";
            case (PreviewStringId)394: return "关闭打印预览";
            case (PreviewStringId)455: return "关闭该文档的打印预览";
            case (PreviewStringId)424: return "关闭打印预览";
            case (PreviewStringId)376: return "选项";
            case (PreviewStringId)438: return "打开可打印的组件编辑器对话框，并可以改变打印选项。";
            case (PreviewStringId)407: return "选项";
            case (PreviewStringId)371: return "书签";
            case (PreviewStringId)433: return "打开文档结构图为你导航文档的结构。";
            case (PreviewStringId)402: return "文档结构图";
            case (PreviewStringId)380: return "页眉/页脚";
            case (PreviewStringId)442: return "编辑该文档的页眉和页脚";
            case (PreviewStringId)411: return "页眉和页脚";
            // Each export format uses four ids: the file type name, a description of the format, a
            // sentence saying the document is exported and saved to disk, and the command caption.
            // The CSV set is 470, 486, 522 and 505, and the XPS entries have only the first two.
            case (PreviewStringId)470: return "CSV文件";
            case (PreviewStringId)486: return "逗号分隔值文本";
            case (PreviewStringId)522: return "将该文档以CSV格式输出并保存到磁盘文件上。";
            case (PreviewStringId)505: return "以CSV格式输出";
            case (PreviewStringId)392: return "输出";
            case (PreviewStringId)453: return "将当前文档以一个可用的格式输出，并将其保存到磁盘文件上。";
            case (PreviewStringId)422: return "输出...";
            case (PreviewStringId)472: return "图象文件";
            case (PreviewStringId)491: return "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
            case (PreviewStringId)527: return "将该文档以图象格式输出并保存到磁盘文件上。";
            case (PreviewStringId)510: return "以图象格式输出";
            case (PreviewStringId)465: return "HTML文件";
            case (PreviewStringId)484: return "Web页面";
            case (PreviewStringId)520: return "将该文档以HTML格式输出并保存到磁盘文件上。";
            case (PreviewStringId)503: return "以HTML格式输出";
            case (PreviewStringId)466: return "MHT文件";
            case (PreviewStringId)487: return "单一文件的Web页";
            case (PreviewStringId)523: return "将该文档以MHT格式输出并保存到磁盘文件上。";
            case (PreviewStringId)506: return "以MHT格式输出";
            case (PreviewStringId)464: return "PDF文件";
            case (PreviewStringId)483: return "Adobe便携式文档格式";
            case (PreviewStringId)519: return "将该文档以PDF格式输出并保存到磁盘文件上。";
            case (PreviewStringId)502: return "以PDF格式输出";
            case (PreviewStringId)467: return "RTF文件";
            case (PreviewStringId)490: return "多本文格式";
            case (PreviewStringId)526: return "将该文档以RTF格式输出并保存到磁盘文件上。";
            case (PreviewStringId)509: return "以RTF格式输出";
            case (PreviewStringId)471: return "文本文件";
            case (PreviewStringId)485: return "纯文本";
            case (PreviewStringId)521: return "将该文档以文本格式输出并保存到磁盘文件上。";
            case (PreviewStringId)504: return "以文本格式输出";
            case (PreviewStringId)468: return "Excel文件";
            case (PreviewStringId)488: return "Microsoft Excel工作薄";
            case (PreviewStringId)524: return "将该文档以XLS格式输出并保存到磁盘文件上。";
            case (PreviewStringId)507: return "以XLS格式输出";
            case (PreviewStringId)469: return "XLSX 文件";
            case (PreviewStringId)489: return "Microsoft Excel 2007 工作簿";
            case (PreviewStringId)525: return "将文档导出到XLSX，并将其保存到磁盘上的文件。";
            case (PreviewStringId)508: return "导出到XLSX";
            case (PreviewStringId)473: return "XPS 文件";
            case (PreviewStringId)492: return "XPS";
            case (PreviewStringId)390: return "页面颜色";
            case (PreviewStringId)451: return "为文档页面背景选择颜色。";
            case (PreviewStringId)420: return "背景颜色";
            case (PreviewStringId)373: return "查找";
            case (PreviewStringId)435: return "显示查找对话框，查找文档中的文本。";
            case (PreviewStringId)404: return "查找";
            // Four placeholders fill in the top, bottom, left and right margins in that order.
            // With 1, 2, 3 and 4 the text reads "上:  1  下:  2  左:   3  右:     4". The uneven
            // spacing is part of the literal.
            case (PreviewStringId)548: return "上:  {0}  下:  {1}  左:   {2}  右:     {3}";
            // The margin presets medium, narrow, normal and wide appear twice, at 538 to 541 and
            // again at 544 to 547, with identical text. The orientation names landscape and
            // portrait are at 537 and 536.
            case (PreviewStringId)540: return "中等";
            case (PreviewStringId)546: return "中等";
            case (PreviewStringId)539: return "窄";
            case (PreviewStringId)545: return "窄";
            case (PreviewStringId)538: return "正常";
            case (PreviewStringId)544: return "正常";
            case (PreviewStringId)541: return "宽";
            case (PreviewStringId)547: return "宽";
            case (PreviewStringId)537: return "横向";
            case (PreviewStringId)543: return "";
            case (PreviewStringId)536: return "纵向";
            case (PreviewStringId)542: return "";
            // Two placeholders joined by " x "; formatting with 210 and 297 gives "210 x 297".
            case (PreviewStringId)549: return "{0} x {1}";
            case (PreviewStringId)375: return "抓取工具";
            case (PreviewStringId)437: return "调用抓取工具手动拖拽查看页面。";
            case (PreviewStringId)406: return "抓取工具";
            case (PreviewStringId)381: return "放大";
            case (PreviewStringId)443: return "调用放大镜工具";
            case (PreviewStringId)412: return "放大镜";
            case (PreviewStringId)389: return "多页";
            case (PreviewStringId)450: return "选择页面布局以便在预览中排放文档页面。";
            case (PreviewStringId)419: return "多页查看";
            case (PreviewStringId)401: return "打开";
            case (PreviewStringId)463: return "打开文档。";
            case (PreviewStringId)432: return "打开 (Ctrl + O)";
            case (PreviewStringId)368: return "页面背景";
            case (PreviewStringId)370: return "文档";
            case (PreviewStringId)369: return "输出";
            case (PreviewStringId)366: return "导航";
            case (PreviewStringId)365: return "页面调整";
            case (PreviewStringId)461: return "显示页面调整对话框。";
            case (PreviewStringId)430: return "页面调整";
            case (PreviewStringId)364: return "打印";
            case (PreviewStringId)367: return "缩放";
            case (PreviewStringId)398: return "页边距";
            case (PreviewStringId)459: return "为整个文档选择页边距大小。点击定制页边距为文档应用指定的页边距大小。";
            case (PreviewStringId)428: return "页边距";
            case (PreviewStringId)396: return "方位";
            case (PreviewStringId)457: return "在纵向和横向布局之间转换页面。";
            case (PreviewStringId)426: return "页面方向";
            case (PreviewStringId)379: return "定制页边距...";
            case (PreviewStringId)441: return "显示页面调整对话框。";
            case (PreviewStringId)410: return "页面调整";
            case (PreviewStringId)363: return "打印预览";
            case (PreviewStringId)397: return "大小";
            case (PreviewStringId)458: return "选择文档的页面大小。";
            case (PreviewStringId)427: return "页面大小";
            case (PreviewStringId)372: return "参数";
            case (PreviewStringId)434: return "打开参数窗格中，允许您为报表参数输入值。";
            case (PreviewStringId)403: return "参数";
            case (PreviewStringId)374: return "指针";
            case (PreviewStringId)436: return "显示鼠标指针。";
            case (PreviewStringId)405: return "鼠标指针";
            case (PreviewStringId)377: return "打印";
            case (PreviewStringId)439: return "在打印前选择打印机，打印份数以及其他打印选项。";
            case (PreviewStringId)408: return "打印(Ctrl+P)";
            case (PreviewStringId)378: return "快速打印";
            case (PreviewStringId)440: return "将文档不作任何修改直接送往默认打印机。";
            case (PreviewStringId)409: return "快速打印";
            case (PreviewStringId)400: return "保存";
            case (PreviewStringId)462: return "保存该文档。";
            case (PreviewStringId)431: return "保存 (Ctrl + S)";
            case (PreviewStringId)395: return "比例";
            case (PreviewStringId)456: return "按实际大小的百分比伸展或收缩打印输出。";
            case (PreviewStringId)425: return "比例";
            // The e-mail commands mirror the export set with ids 474 to 535: file type name,
            // format description, a sentence saying the document is exported and attached to an
            // e-mail, and the command caption.
            case (PreviewStringId)479: return "CSV文件";
            case (PreviewStringId)495: return "逗号分隔值文本";
            case (PreviewStringId)530: return "以CSV格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)513: return "在电子邮件中以CSV格式发送";
            case (PreviewStringId)393: return "在电子邮件中以...格式发送";
            case (PreviewStringId)454: return "以一种可用格式输出当前文档，并且将其附到电子邮件中。";
            case (PreviewStringId)423: return "在电子邮件中以...格式发送";
            case (PreviewStringId)481: return "图象文件";
            case (PreviewStringId)500: return "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
            case (PreviewStringId)535: return "以图象格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)518: return "在电子邮件中以图象格式发送";
            case (PreviewStringId)475: return "MHT文件";
            case (PreviewStringId)496: return "单文件网页";
            case (PreviewStringId)531: return "以MHT格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)514: return "在电子邮件中以MHT格式发送";
            case (PreviewStringId)474: return "PDF文件";
            case (PreviewStringId)493: return "Adobe便携式文档格式";
            case (PreviewStringId)528: return "以PDF格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)511: return "在电子邮件中以PDF格式发送";
            case (PreviewStringId)476: return "RTF文件";
            case (PreviewStringId)499: return "多文本格式";
            case (PreviewStringId)534: return "以RTF格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)517: return "在电子邮件中以RTF格式发送";
            case (PreviewStringId)480: return "文本文件";
            case (PreviewStringId)494: return "纯文本";
            case (PreviewStringId)529: return "以文本格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)512: return "在电子邮件中以文本格式发送";
            case (PreviewStringId)477: return "Excel文件";
            case (PreviewStringId)497: return "Microsoft Excel工作薄";
            case (PreviewStringId)532: return "以XLS格式输出文档，并且将其附到电子邮件中。";
            case (PreviewStringId)515: return "在电子邮件中以XLS格式发送";
            case (PreviewStringId)478: return "XLSX 文件";
            case (PreviewStringId)498: return "Microsoft Excel 2007 工作簿";
            case (PreviewStringId)533: return "将文档导出到 XLSX，并将其附加到电子邮件。";
            case (PreviewStringId)516: return "电子邮件作为 XLSX";
            case (PreviewStringId)482: return "XPS 文件";
            case (PreviewStringId)501: return "XPS";
            // Shortcut hints such as Ctrl+Home and PageDown are only part of the returned text.
            // This method binds no keys, so changing the hint does not change any key behaviour.
            case (PreviewStringId)385: return "第一页";
            case (PreviewStringId)446: return "查看文档第一页。";
            case (PreviewStringId)415: return "第一页(Ctrl+Home)";
            case (PreviewStringId)388: return "最后一页";
            case (PreviewStringId)449: return "查看文档最后一页。";
            case (PreviewStringId)418: return "最后一页(Ctrl+})";
            case (PreviewStringId)387: return "下一页";
            case (PreviewStringId)448: return "查看文档下一页。";
            case (PreviewStringId)417: return "下一页(PageDown)";
            case (PreviewStringId)386: return "上一页";
            case (PreviewStringId)447: return "查看文档上一页。";
            case (PreviewStringId)416: return "上一页(PageUp)";
            case (PreviewStringId)391: return "水印";
            case (PreviewStringId)452: return "在页面的目录后插入文本或者图象的镜象。这通常用于指示一个文档被特殊处理过。";
            case (PreviewStringId)421: return "水印";
            case (PreviewStringId)399: return "缩放";
            case (PreviewStringId)460: return "改变文档预览的缩放等级。";
            case (PreviewStringId)429: return "缩放";
            case (PreviewStringId)383: return "精确度：";
            case (PreviewStringId)384: return "放大";
            case (PreviewStringId)445: return "放大以便得到文档的近视图。";
            case (PreviewStringId)414: return "放大";
            case (PreviewStringId)382: return "缩小";
            case (PreviewStringId)444: return "缩小以便在一个减小的尺寸上看到页面的更多部分。";
            case (PreviewStringId)413: return "缩小";
            // Ids 73 to 85 name image formats with short descriptions. Ids 214 to 224 name
            // document types for a save-as list, with XLSX and XPS kept in Latin letters.
            case (PreviewStringId)73: return "BMP比特图格式";
            case (PreviewStringId)221: return "CSV文档";
            case (PreviewStringId)83: return "EMF 增强的视窗图元元件";
            case (PreviewStringId)75: return "GIF图形交换格式";
            case (PreviewStringId)216: return "HTML文档";
            case (PreviewStringId)77: return "JPEG可交换文件格式";
            case (PreviewStringId)217: return "MHT文档";
            case (PreviewStringId)223: return "原有格式";
            case (PreviewStringId)215: return "PDF文档";
            case (PreviewStringId)79: return "PNG流式网络图形格式";
            case (PreviewStringId)218: return "多文本文档";
            case (PreviewStringId)81: return "TIFF标签图像文件格式";
            case (PreviewStringId)222: return "文本文档";
            case (PreviewStringId)85: return "WMF 视窗图元文件";
            case (PreviewStringId)219: return "Excel文档";
            case (PreviewStringId)220: return "XLSX 文档";
            case (PreviewStringId)224: return "XPS 文档";
            case (PreviewStringId)214: return "存储为";
            // Status bar texts. With 3 and 10, id 88 formats to "第 3 页 共 10 页", and id 92 places
            // its first argument before its second in the same way.
            case (PreviewStringId)92: return "{0}在 {1}之中";
            case (PreviewStringId)90: return "空";
            case (PreviewStringId)88: return "第 {0} 页 共 {1} 页";
            case (PreviewStringId)93: return "停止";
            case (PreviewStringId)89: return "缩放比例：";
            // The ids from 254 to 258 are labels for the scaling dialog: adjust to a percentage of
            // normal size, fit to a number of pages, and the page range that goes with it.
            case (PreviewStringId)255: return "调整至：";
            case (PreviewStringId)257: return "调整到";
            case (PreviewStringId)254: return "缩放比例";
            case (PreviewStringId)256: return "%正常大小";
            case (PreviewStringId)258: return "页面范围";
            case (PreviewStringId)183: return "页面";
            // The ids from 155 to 183 are shape names: rectangles, ellipses, arrows, polygons,
            // stars with a point count, lines and brackets. The star texts carry their point count
            // as a literal digit.
            case (PreviewStringId)157: return "箭头";
            case (PreviewStringId)176: return "回归倾斜线";
            case (PreviewStringId)159: return "向下箭头";
            case (PreviewStringId)180: return "大括号";
            case (PreviewStringId)181: return "括号";
            case (PreviewStringId)179: return "交叉";
            case (PreviewStringId)173: return "8 点星形";
            case (PreviewStringId)156: return "椭圆形";
            case (PreviewStringId)171: return "5 点星形";
            case (PreviewStringId)170: return "4 点星形";
            case (PreviewStringId)166: return "六角形";
            case (PreviewStringId)177: return "水平线";
            case (PreviewStringId)160: return "向左箭头";
            case (PreviewStringId)174: return "线条";
            case (PreviewStringId)167: return "八角形";
            case (PreviewStringId)165: return "五角形";
            case (PreviewStringId)162: return "多边形";
            case (PreviewStringId)155: return "长方形";
            case (PreviewStringId)161: return "向右箭头";
            case (PreviewStringId)172: return "6 点星形";
            case (PreviewStringId)175: return "斜线";
            case (PreviewStringId)164: return "正方形";
            case (PreviewStringId)168: return "星形";
            case (PreviewStringId)169: return "3 点星形";
            case (PreviewStringId)158: return "向上箭头";
            case (PreviewStringId)163: return "三角形";
            case (PreviewStringId)178: return "垂直线";
            // Even ids from 8 to 54 are toolbar button captions for the classic preview:
            // navigation, zoom, print, export, e-mail, watermark, parameters and document map.
            // Several repeat ribbon captions under other ids.
            case (PreviewStringId)36: return "背景";
            case (PreviewStringId)38: return "关闭预览";
            case (PreviewStringId)8: return "定制";
            case (PreviewStringId)40: return "页眉和页脚";
            case (PreviewStringId)44: return "输出文档...";
            case (PreviewStringId)26: return "第一页";
            case (PreviewStringId)42: return "抓取工具";
            case (PreviewStringId)32: return "最后一页";
            case (PreviewStringId)16: return "放大镜";
            case (PreviewStringId)48: return "文档结构图";
            case (PreviewStringId)34: return "显示多页";
            case (PreviewStringId)30: return "下一页";
            case (PreviewStringId)53: return "打开文档";
            case (PreviewStringId)14: return "页面调整";
            case (PreviewStringId)49: return "参数";
            case (PreviewStringId)28: return "上一页";
            case (PreviewStringId)10: return "打印";
            case (PreviewStringId)12: return "快速打印";
            case (PreviewStringId)54: return "保存文档";
            case (PreviewStringId)52: return "比例";
            case (PreviewStringId)24: return "搜索";
            case (PreviewStringId)46: return "通过电子邮件发送...";
            case (PreviewStringId)51: return "水印";
            case (PreviewStringId)22: return "缩放";
            case (PreviewStringId)18: return "放大";
            case (PreviewStringId)20: return "缩小";
            // The ids from 184 to 212 belong to the watermark dialog: text direction, horizontal
            // and vertical alignment, picture sizing mode, choosing a picture, page range choices
            // and whether the watermark is drawn behind or in front.
            case (PreviewStringId)201: return "后向倾斜";
            case (PreviewStringId)202: return "前向倾斜";
            case (PreviewStringId)199: return "水平的";
            case (PreviewStringId)200: return "垂直的";
            case (PreviewStringId)207: return "居中";
            case (PreviewStringId)206: return "左";
            case (PreviewStringId)208: return "右";
            case (PreviewStringId)186: return "裁剪";
            case (PreviewStringId)185: return "拉伸";
            case (PreviewStringId)187: return "缩放";
            case (PreviewStringId)211: return "全部";
            case (PreviewStringId)212: return "页面";
            case (PreviewStringId)184: return "选择图片";
            case (PreviewStringId)203: return "底部";
            case (PreviewStringId)204: return "中间";
            case (PreviewStringId)205: return "上部";
            // The ids from 188 to 198 are preset watermark texts, such as confidential, draft and
            // urgent, offered as ready-made choices.
            case (PreviewStringId)188: return "尽快";
            case (PreviewStringId)189: return "机密";
            case (PreviewStringId)190: return "复制";
            case (PreviewStringId)191: return "不复制";
            case (PreviewStringId)192: return "草图";
            case (PreviewStringId)193: return "评价";
            case (PreviewStringId)194: return "创新";
            case (PreviewStringId)195: return "个人";
            case (PreviewStringId)196: return "示例";
            case (PreviewStringId)197: return "最高机密";
            case (PreviewStringId)198: return "紧迫";
            case (PreviewStringId)210: return "后方";
            case (PreviewStringId)209: return "前方";

                // Any id with no case above, including values added to the enum later, returns the
                // base class text, so untranslated ids still show readable text instead of
                // failing.
                default:
                    return base.GetLocalizedString(id);
            }
        }

    }
}
