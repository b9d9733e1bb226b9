using System;
using System.Collections.Generic;

namespace BelnoRio.Diagnose
{
    /// <summary>
    /// 自诊接口。实现此接口的类能够实现自诊，发现一些已知信息的错误。
    /// 例如，给定的lineId在数据库中没有，其他表中有主键是当前表主键的外键等。
    /// 但是，需要明确记录数据已损坏这一事实，自诊可能会使系统继续运行下去，
    /// 导致更为严重的问题，如整个数据库的瘫痪。
    /// </summary>
    public interface IDiagnosable
    {
        /// <summary>
        /// Implementations add each problem they find to the caller's report list; the caller
        /// creates and keeps that list.
        /// </summary>
        Diagnostor NoticeBy { get; set; }

        /// <summary>
        /// 自诊，将自诊过程中发现的问题加入到列表report中
        /// </summary>
        /// <param name="report"></param>
        void Diagnose(List<Exception> report);
    }
}
