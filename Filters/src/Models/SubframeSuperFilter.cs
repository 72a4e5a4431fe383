/*
 * Groups the type/subtype filters under one supertype filter and derives the supertype's own
 * selected flag from them whenever the collection is replaced.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Filters.Models
{
    public class SubframeSuperFilter : SubframeFilter
    {
        ObservableCollection<SubframeFilter> itsSubframeFilters;

        /// <summary>
        /// The type/subtype filters for this Supertype.
        /// </summary>
        public ObservableCollection<SubframeFilter> ItsSubframeFilters
        {
            get { return itsSubframeFilters; }
            set
            {
                itsSubframeFilters = value;
                // Only children whose flag is exactly true count, so any null or false child makes
                // this false, while an empty collection gives true.
                ItsFilterSelectedFlag = itsSubframeFilters.All(x => x.ItsFilterSelectedFlag == true);
            }
        }
    }
}
