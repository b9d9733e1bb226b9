using System.Reflection;
using System.Runtime.CompilerServices;

#region 关于程序集的常规信息

// 有关程序集的一般信息由以下
// 控制。更改这些特性值可修改
// 与程序集关联的信息。
[assembly: AssemblyTitle("FenroRa.Framework.EntityAttributes")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("FenroRa.Framework.EntityAttributes")]

#endregion

#region 程序集版本信息

//程序集的版本信息由下面四个值组成: 
//
//主版本
//次版本 
//生成号
//修订号
//

[assembly: AssemblyVersion("1.0.0.0")]

#endregion
