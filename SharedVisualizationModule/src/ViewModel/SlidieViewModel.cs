/*
 * Exported, sealed view model behind the slider control. It holds the presenters that render
 * bitmaps, the render size, a reset command and reset trigger, and the flag for the
 * airtime-invalid text. It also keeps references to the Slidie view and the treepie selector view
 * model. Bindable values go through the base SetProperty. Dispose only sets the three subscription
 * token fields to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.ReportBuilder.Models;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using PacketModel;
using PacketModel.Services;
using SharedVisualizationModule.ViewModel;
using SharedVisualizationModule.View;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public sealed class SlidieViewModel : NotificationObject, IDisposable
    {
        #region Static Fields

        #endregion Static Fields

        #region Fields

        private bool itsAirTimeInvalidTextVisibilityFlag;

        private PacketTimeBucketPresenter itsAmplitudePresenter;

        private AxesGenerator itsAxesGenerator;

        private bool itsCanUpdate;

        private readonly IEventAggregator itsEventAggregator;

        private PacketTimeBucketPresenter itsFrequencyPresenter;

        private SubscriptionToken itsRealtimeUpdateSubscriptionToken;

        private SubscriptionToken itsResetChangeSubscriptionToken;

        private readonly PacketBucketsGenerator itsPacketBucketsGenerator;

        /// <summary>
        /// Typed as AbstractPresenter, so any presenter subclass, such as
        /// PacketTimeBucketPresenter, can be listed and asked for a bitmap through the same
        /// GetBitmap and ClearBitmap calls.
        /// </summary>
        private IList<AbstractPresenter> itsPresenters;

        private SubscriptionToken itsSlidieRangeChangedSubscriptionToken;

        private bool itsResetTrigger;

        private Size itsSize;

        private ICommand itsResetSlidieRangeCommand;

        #endregion Fields

        #region Properties

        #region Public Properties

        public bool ItsAirTimeInvalidTextVisibilityFlag
        {
            get { return itsAirTimeInvalidTextVisibilityFlag; }
            set { SetProperty(ref itsAirTimeInvalidTextVisibilityFlag, value); }
        }

        public IList<AbstractPresenter> ItsPresenters
        {
            get { return itsPresenters; }
            set { SetProperty(ref itsPresenters, value); }
        }

        /// <summary>
        /// Only this class can replace the command, and its setter writes the field directly
        /// instead of going through SetProperty like the other properties do.
        /// </summary>
        public ICommand ItsResetSlidieRangeCommand
        {
            get { return itsResetSlidieRangeCommand; }
            private set { itsResetSlidieRangeCommand = value; }
        }

        public bool ItsResetTrigger
        {
            get { return itsResetTrigger; }
            set { SetProperty(ref itsResetTrigger, value); }
        }

        /// <summary>
        /// Size is a struct, so each assignment stores a copy. If this size is passed to
        /// PacketTimeBucketPresenter.GetBitmap, it is truncated to whole pixels, and a side of zero
        /// yields null instead of a bitmap.
        /// </summary>
        public Size ItsSize
        {
            get { return itsSize; }
            set { SetProperty(ref itsSize, value); }
        }

        /// <summary>
        /// The slider that this view model backs, handed over by SlidieComboView.
        /// </summary>
        public Slidie SlidieView { get; set; }

        /// <summary>
        /// The selector shown beside the slider, handed over by SlidieComboView.
        /// </summary>
        public TreepieSelectorViewModel TreepieSelectorViewModel { get; set; }

        #endregion Public Properties

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only clears the token fields, so calling it more than once has the same effect as
        /// calling it once.
        /// </summary>
        public void Dispose()
        {
            itsRealtimeUpdateSubscriptionToken = null;
            itsResetChangeSubscriptionToken = null;
            itsSlidieRangeChangedSubscriptionToken = null;
        }

        #endregion Methods
    }
}
