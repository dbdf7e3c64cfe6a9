// The scope reports through Notify.WriteLine, which is [Conditional("NOTIFY")]; this module only
// works when that call is compiled in.
#define NOTIFY
using System;
using System.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 성능관리 모듈입니다.
    /// </summary>
    public class SimpleScopeNotify : IDisposable
    {
        /// <summary>
        /// Set once through Enabled and read by Create, the constructor, Parameter, AddParameter
        /// and Dispose, so every scope follows the same switch.
        /// </summary>
        static bool m_bEnabled;
        /// <summary>
        /// One shared instance that Create hands out while disabled; its constructor returns early,
        /// so its name, scope and stopwatch stay null.
        /// </summary>
        static SimpleScopeNotify m_VirtualScope;
        /// <summary>
        /// Extra name/value pairs from AddParameter, printed after the main parameters in End.
        /// </summary>
        readonly System.Collections.Generic.IDictionary<string, object> m_추가Parameters = new System.Collections.Generic.Dictionary<string, object>();
        readonly System.Collections.Generic.IDictionary<string, object> m_LinkedParameters = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// 성능관리 사용여부를 기술하거나 반환합니다.
        /// </summary>
        public static bool Enabled
        {
            get { return m_bEnabled; }
            set
            {
                // Assigning the current value does nothing, so setting true twice is allowed.
                if (m_bEnabled == value)
                {
                    return;
                }

                // Once enabled, switching back to false throws, which keeps Create and Dispose
                // agreeing for the rest of the run.
                if (m_bEnabled)
                {
                    throw new Melralia.Exceptions.ReadOnlyException("읽기 전용입니다.");
                }

                m_bEnabled = value;
            }
        }

        readonly string m_strName;
        readonly Stopwatch m_Stopwatch;
        readonly Scope m_Scope;

        object m_Parameter;

        /// <summary>
        /// 매개변수를 기술하거나 반환합니다.
        /// </summary>
        public object Parameter
        {
            get { return m_Parameter; }
            set
            {
                if (!m_bEnabled)
                {
                    return;
                }

                // For scopes named QUERY or PROCEDURE, the value is kept only when an AppDomain
                // data slot converts to true; an unset slot is null, which Convert.ToBoolean turns
                // into false, so the value is dropped.
                if ("QUERY".Equals(m_strName) || "PROCEDURE".Equals(m_strName))
                {
                    if (!Convert.ToBoolean(AppDomain.CurrentDomain.GetData("13752911-5FF8-4B50-90EF-5462492C470D_쿼리포함")))
                    {
                        return;
                    }
                }

                m_Parameter = value;
            }
        }

        /// <summary>
        /// 성능관리 모듈에 매개변수를 추가합니다.
        /// </summary>
        public void AddParameter(string strName, object value)
        {
            if (!m_bEnabled)
            {
                return;
            }

            bool 추가여부 = false;

            if (!추가여부)
            {
                // Dictionary.Add throws if the same name is added twice to one scope.
                m_추가Parameters.Add(strName, value);
            }
        }

        /// <summary>
        /// 성능관리 모듈에 초기화 작업을 수행합니다.
        /// </summary>
        public static SimpleScopeNotify Create(string strName, params object[] parameters)
        {
            // While enabled, each call gets a new timed scope; otherwise all callers share one
            // lazily built dummy whose Dispose does nothing.
            return m_bEnabled ? new SimpleScopeNotify(strName, parameters) : m_VirtualScope ?? (m_VirtualScope = new SimpleScopeNotify(null, null));
        }

        /// <summary>
        /// 성능관리 모듈에 초기화 작업을 수행합니다.
        /// </summary>
        private SimpleScopeNotify(string strName, params object[] parameters)
        {
            if (!m_bEnabled)
            {
                return;
            }

            // Unwraps a single nested array, so parameters { {1, 2} } becomes { 1, 2 }, as when an
            // object[] is passed on as one argument from another params method.
            if (parameters != null && parameters.Length == 1)
            {
                object[] parametersWithParameters = parameters[0] as object[];

                if (parametersWithParameters != null)
                {
                    parameters = parametersWithParameters;
                }
            }

            m_strName = strName;

            // Goes through the property setter so the enabled check and the QUERY/PROCEDURE gating
            // apply; if gating drops the value, the Scope below receives null.
            Parameter = parameters;

            m_Scope = Scope.NewWithParameters(strName, new object[] { Parameter });
            // Started last so that building the Scope is not counted in the measured time.
            m_Stopwatch = Stopwatch.StartNew();
        }

        bool m_bDisposed;

        /// <summary>
        /// 성능관리 모듈에서 생성자가 만들어낸 자원을 해제합니다.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_bDisposed)
            {
                return;
            }
            else
            {
                // The flag is set before End runs, so a second Dispose never stops or reports the
                // scope again.
                m_bDisposed = true;
            }

            if (disposing)
            {
                End();
            }
        }

        /// <summary>
        /// 성능관리된 내용에 대한 작업을 정리합니다.
        /// </summary>
        void End()
        {
            // Stopped first so that formatting the report is not counted in the elapsed time.
            m_Stopwatch.Stop();

            if (m_Scope != null)
            {
                m_Scope.Dispose();
            }

            string strParameter = null;

            var builder = new System.Text.StringBuilder();

            // Extra parameters from AddParameter appear only when the main parameter is non-null;
            // otherwise the report has just the elapsed time.
            if (m_Parameter != null)
            {
                Parse(m_Parameter, ref builder);

                string str = builder.ToString();

                // Ensures the extra parameters start on their own line, since the object[]
                // formatter leaves no trailing newline.
                if (!str.EndsWith(Environment.NewLine))
                {
                    builder.AppendLine();
                }

                foreach (var kvp in m_추가Parameters)
                {
                    builder.AppendLine(string.Format("[{0}]{1}", kvp.Key, kvp.Value));
                }

                strParameter = builder.ToString().Trim();
            }

            // The time is milliseconds divided by 1000, so 1530 ms prints as 1.53 seconds; a null
            // parameter string formats as empty, leaving only a leading newline.
            Notify.WriteLine(m_strName, string.Format("{0}{1}[소요 시간]{2}", strParameter, Environment.NewLine, (m_Stopwatch.Elapsed.TotalMilliseconds) / 1000));
        }

        /// <summary>
        /// 현 성능관리 모듈의 사용 시간을 측정하는 Stopwatch를 반환합니다.
        /// </summary>
        public Stopwatch Stopwatch
        {
            // Null on the shared dummy instance.
            get { return m_Stopwatch; }
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        public static void Parse(object parameter, ref System.Text.StringBuilder builder)
        {
            Parse(parameter, ref builder, string.Empty);
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        static void Parse(object parameter, ref System.Text.StringBuilder builder, string strIndents)
        {
            // Checked in this order: arrays, then lists of NameValue<object>, then key/value
            // sequences such as Dictionary<string, object>, and anything else as one value.
            object[] objects = parameter as object[];

            if (objects != null)
            {
                Parse(objects, ref builder, strIndents);
            }
            else
            {
                System.Collections.Generic.IList<NameValue<object>> nameValues = parameter as System.Collections.Generic.IList<NameValue<object>>;

                if (nameValues != null)
                {
                    Parse(nameValues, ref builder, strIndents);
                }
                else
                {
                    System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> kvps = parameter as System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>;

                    if (kvps != null)
                    {
                        Parse(kvps, ref builder, strIndents);
                    }
                    else
                    {
                        builder.Append(Parse(parameter));
                    }
                }
            }
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        static void Parse(object[] parameter, ref System.Text.StringBuilder builder, string strIndents)
        {
            // Returning early on an empty array keeps the trailing-separator removal below from
            // using a negative index.
            if (parameter.Length == 0)
            {
                return;
            }

            foreach (object item in parameter)
            {
                // Elements are formatted with ToString only, so a nested array or dictionary is
                // not expanded; { 1, null, "" } gives "1, null, object.Empty, ".
                builder.AppendFormat("{0}, ", Parse(item));
            }

            // Removes the last two characters, the separator left after the final element.
            builder.Replace(", ", null, builder.Length - 2, 2);
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        static void Parse(System.Collections.Generic.IList<NameValue<object>> parameter, ref System.Text.StringBuilder builder, string strIndents)
        {
            foreach (var nameValue in parameter)
            {
                // Each pair goes on its own line as indent, [name] and value.
                builder.AppendLine(string.Format("{0}[{1}]{2}", strIndents, nameValue.Name, Parse(nameValue.Value)));
            }
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        static void Parse(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> parameter, ref System.Text.StringBuilder builder, string strIndents)
        {
            foreach (var kvp in parameter)
            {
                // Same layout as the NameValue list: one line of [key]value per entry.
                builder.AppendLine(string.Format("{0}[{1}]{2}", strIndents, kvp.Key, Parse(kvp.Value)));
            }
        }

        /// <summary>
        /// 성능관리 모듈에 등록된 매개변수를 문자열로 변환합니다.
        /// </summary>
        static string Parse(object parameter)
        {
            if (parameter == null)
            {
                return "null";
            }

            // ToString can return null on custom types, which is handled below.
            string strParameter = parameter.ToString();

            if (strParameter == null)
            {
                return "null";
            }

            if (strParameter.Length == 0)
            {
                // Marks an empty string so it stays visible in the report instead of vanishing.
                return "object.Empty";
            }

            // Double quotes become single quotes, so "a" prints as 'a'.
            return strParameter.Replace('"', '\'');
        }

        /// <summary>
        /// 성능관리 모듈에서 생성자가 만들어낸 자원을 해제합니다.
        /// </summary>
        public void Dispose()
        {
            // Disposing while disabled does nothing. The shared instance, whose stopwatch is
            // null and must not be stopped, is skipped as well.
            if (!m_bEnabled || m_Stopwatch == null)
            {
                return;
            }

            // Dispose(true) runs End once, which reports through Notify.WriteLine.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
