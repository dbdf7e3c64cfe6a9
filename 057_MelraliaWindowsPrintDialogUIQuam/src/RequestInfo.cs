/*
 * Carries one request's path, HTTP method, query or form pairs and result type.
 */
using System.Collections.Generic;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
    class RequestInfo
    {
        public string URI;
        public HttpMethod Method;
        public Dictionary<string,string> keyValuePairs;
        public ApiType ApiType;
        
    }
}
