using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.WiFi.Enums;
using Infrastructure.Services;
using System.Windows.Media;

namespace Filters.Models
{
    public class SubframeFilter : NotificationObject
    {
        /// <summary>
        /// Color is a value type, so the equality check below compares channel values, not
        /// references.
        /// </summary>
        Color itsColor;

        /// <summary>
        /// The color of the subframe
        /// </summary>
        public Color ItsColor
        {
            get { return itsColor; }
            set
            {
                if (itsColor == value)
                {
                    return;
                }

                itsColor = value;
                RaisePropertyChanged(() => ItsColor);
            }
        }

        string itsDisplayName;

        /// <summary>
        /// The display name of the subframe.
        /// </summary>
        public string ItsDisplayName
        {
            get { return itsDisplayName; }
            set
            {
                if (itsDisplayName == value)
                {
                    return;
                }

                itsDisplayName = value;
                RaisePropertyChanged(() => ItsDisplayName);
            }
        }

        /// <summary>
        /// Whether this filter is selected or not, where null has
        /// special meaning.
        /// </summary>
        bool? itsFilterSelectedFlag;

        /// <summary>
        /// True if this filter is selected, false if it is not.
        /// </summary>
        public bool? ItsFilterSelectedFlag
        {
            get { return itsFilterSelectedFlag; }
            set
            {
                // Nullable comparison treats null as equal only to null, so switching between null
                // and false raises a change.
                if (itsFilterSelectedFlag == value)
                {
                    return;
                }

                itsFilterSelectedFlag = value;
                RaisePropertyChanged(() => ItsFilterSelectedFlag);
            }
        }

        /// <summary>
        /// The IEEE802.11 frame supertype of this filter.
        /// </summary>
        public IEEE80211FrameSupertypeEnumeration ItsFrameSuperType { get; set; }

        /// <summary>
        /// The IEEE802.11 frame type of this filter.
        /// </summary>
        public IEEE80211FrameTypeEnumeration ItsFrameType { get; set; }
    }
}
