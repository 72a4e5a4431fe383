namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// Where an axis places its labels.
    /// </summary>
    public enum AxisLabelPlacementEnumeration
    {
    }

    /// <summary>
    /// Which tick marks an axis draws.
    /// </summary>
    public enum AxisTickMarkEnumeration
    {
    }
}
