using System.Collections.Generic;

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// The contexts of the dial plan.
    /// </summary>
    public class ContextList : List<Context>
    {
        /// <summary>
        /// The first context of kind T with that name; false when there is none.
        /// </summary>
        public bool TryFindContext<T>(string name, out T context) where T : Context
        {
            foreach (Context item in this)
            {
                if (item is T && item.Name == name)
                {
                    context = (T)item;
                    return true;
                }
            }
            context = null;
            return false;
        }
    }
}
