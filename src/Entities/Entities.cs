namespace HighriseEntityFramework;

public class FilterData
{
    public int GUID { get; set; }
}
