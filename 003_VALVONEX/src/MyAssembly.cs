using System;
using System.Reflection;

namespace VALVONEX
{
    /// <summary>
    /// アセンブリ情報（タイトル、製品名、著作権、会社名、バージョン）
    /// </summary>
    public static class MyAssembly
    {
        /// <summary>
        /// Set once when the type initializes; all five properties read from this assembly.
        /// </summary>
        static Assembly Asm = typeof(MyAssembly).Assembly;

        /// <summary>タイトル</summary>
        public static string Title { get { return Asm.GetCustomAttribute<AssemblyTitleAttribute>().Title; } }

        /// <summary>製品名</summary>
        public static string Product { get { return Asm.GetCustomAttribute<AssemblyProductAttribute>().Product; } }

        /// <summary>著作権</summary>
        public static string Copyright { get { return Asm.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright; } }

        /// <summary>会社名</summary>
        public static string Company { get { return Asm.GetCustomAttribute<AssemblyCompanyAttribute>().Company; } }

        /// <summary>バージョン（メジャー.マイナー）</summary>
        public static string VersionInfoMajorMinor { get { return Asm.GetName().Version.ToString(2); } }
    }
}
