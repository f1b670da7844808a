/// <summary>
/// Holds a numeric code with its descriptions, each paired with a language.
/// </summary>
public class RsdItem
{
    public int CODE;
    public ERRORCODEDESC[] ERRORCODEDESC;
}

public class ERRORCODEDESC
{
    public string LANGUAGE;
    public string DESCRIPTION;
}
