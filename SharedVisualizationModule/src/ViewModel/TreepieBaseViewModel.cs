using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using RalnoVan.Infrastructure.Events;
using RalnoVan.ReportBuilder.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using PacketModel;
using PacketModel.Services;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// Base view model for one treepie chart. It holds the Arc shapes to draw, an origin point, a
    /// title, the treepie type and the airtime-invalid text flag, and sets each through SetProperty
    /// so bound views follow new values.
    /// </summary>
    public class TreepieBaseViewModel : NotificationObject
    {
        #region Fields

        private bool itsAirTimeInvalidTextVisibilityFlag;

        /// <summary>
        /// Each Arc draws itself from its own center, radii and angles, so ItsOrigin does not move
        /// the arcs unless code copies it into their centers.
        /// </summary>
        private List<Arc> itsArcList;

        private string itsTitle;

        private TreepieTypeEnum itsTreepieType;

        private Point itsOrigin;

        #endregion Fields

        #region Properties

        #region Public Properties

        public bool ItsAirTimeInvalidTextVisibilityFlag
        {
            get { return itsAirTimeInvalidTextVisibilityFlag; }
            set { SetProperty(ref itsAirTimeInvalidTextVisibilityFlag, value); }
        }

        /// <summary>
        /// Only replacing the whole list goes through SetProperty. Adding to or removing from the
        /// existing List raises no notification, because List is not an observable collection.
        /// </summary>
        public List<Arc> ItsArcList
        {
            get { return itsArcList; }
            set { SetProperty(ref itsArcList, value); }
        }

        public Point ItsOrigin
        {
            get { return itsOrigin; }
            set { SetProperty(ref itsOrigin, value); }
        }

        public string ItsTitle
        {
            get { return itsTitle; }
            set { SetProperty(ref itsTitle, value); }
        }

        public TreepieTypeEnum ItsTreepieType
        {
            get { return itsTreepieType; }
            set { SetProperty(ref itsTreepieType, value); }
        }

        #endregion Public Properties

        #endregion Properties
    }
}
