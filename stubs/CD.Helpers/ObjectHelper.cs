// Stand-in for CD.Helpers.ObjectHelper of the CD.Helpers utility library: deep copies of objects.
using System.Collections.Generic;
using Force.DeepCloner;

namespace CD.Helpers
{
    public class ObjectHelper
    {
        /// <summary>
        /// Fills target with deep copies of the items of source, so that changes made to the copies
        /// leave the originals as they were. A null source gives an empty list.
        /// </summary>
        public void CloneCollection<T>(IList<T> source, ref IList<T> target)
        {
            target = new List<T>();
            if (source == null)
                return;
            foreach (T item in source)
                target.Add(item.DeepClone());
        }
    }
}
