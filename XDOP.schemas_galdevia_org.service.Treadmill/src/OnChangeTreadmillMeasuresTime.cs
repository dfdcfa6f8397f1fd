namespace XDOP.schemas_galdevia_org.service {

    /// <summary>Action callback for changes in variables.</summary>
    /// <param name="newValue">This parameter will hold the new, changed value.</param>
    public delegate void OnChangeTreadmillMeasuresTime(uint newValue);
}
