using System.ComponentModel.Composition;
using RalnoVan.ReportBuilder.Models;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Enums;
using Microsoft.Practices.Prism.ViewModel;
using PacketModel;
using PacketModel.Services;
using SharedVisualizationModule.ViewModel;
using SharedVisualizationModule.View;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// BarChart will display a range of 0 - 100% based on the setup of the ViewModel
    /// msut be a single dimensional data set with relative percentages set before binding the collection
    /// if using the constructor with collection argument it will be converted to relative percentages automatically
    /// if using the parameterless constructor you are responsible for calling the UpdateInputCollection(passedInData) on the named variable
    /// </summary>
    [Export]
    public class BarChartViewModel : NotificationObject
    {
        #region Constant Fields

        #endregion Constant Fields

        #region Fields

        private double itsBarChartHeight;

        private Dictionary<double, double> dataDictionary = new Dictionary<double, double>();

        private ObservableCollection<BarChartBar> displayableDataCollection;

        private string graphTitle;

        private string unitLabel;
        private string maxLabel;
        private string minLabel;
        private bool showAsPercentage;
        private string displayString;

        #endregion Fields

        #region Properties

        #region Public Properties

        public double ItsBarChartHeight
        {
            get { return itsBarChartHeight; }
            set { SetProperty(ref itsBarChartHeight, value); }
        }

        /// <summary>
        /// The data behind the bars, value by key.
        /// </summary>
        public Dictionary<double, double> ItsDataDictionary
        {
            get { return dataDictionary; }
            set { SetProperty(ref dataDictionary, value); }
        }

        public ObservableCollection<BarChartBar> ItsDisplayableDataCollection
        {
            get { return displayableDataCollection; }
            set { SetProperty(ref displayableDataCollection, value); }
        }

        public string ItsGraphTitle
        {
            get { return graphTitle; }
            set { SetProperty(ref graphTitle, value); }
        }

        public string ItsMaxLabel
        {
            get { return maxLabel; }
            set { SetProperty(ref maxLabel, value); }
        }

        public string ItsMinLabel
        {
            get { return minLabel; }
            set { SetProperty(ref minLabel, value); }
        }

        /// <summary>
        /// When this is true, a percent sign is appended to the unit label. Do not include one in
        /// ItsUnitLabel, or it will appear twice.
        /// </summary>
        public bool ItsShowAsPercentageFlag
        {
            get { return showAsPercentage; }
            set { SetProperty(ref showAsPercentage, value); }
        }

        /// <summary>
        /// setting the unit label plots small text directly on top of each bar in the bar chart, this uses whatever unit you set it to
        /// do not use the % symbol in the string, this will be added for you in ShowAsPercentage is set to true
        /// </summary>
        public string ItsUnitLabel
        {
            get { return unitLabel; }
            set { SetProperty(ref unitLabel, value); }
        }

        #endregion Public Properties

        #endregion Properties
    }
}
