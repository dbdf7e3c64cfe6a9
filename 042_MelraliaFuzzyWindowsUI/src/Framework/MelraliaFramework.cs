using System;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Collections;

namespace Melralia.Framework
{
    /// <summary>
    /// 프로그램 전역 정보: FuzzyFramework의 전역 객체와 프로그램 폴더.
    /// </summary>
    public static class MelraliaFramework
    {
        public static INamedObjectCollection GlobalObjects
        {
            get { return FuzzyFramework.GlobalObjects; }
        }

        public static string StartupPath
        {
            get { return System.Windows.Forms.Application.StartupPath; }
        }
    }
}
