using System.Collections.Generic;

/// <summary>
/// Representation of a contents of a single language data file.
/// </summary>
public class LangFile
{
    /// <summary>
    /// Maps each text key to its string in this file's language.
    /// </summary>
    public Dictionary<string, string> langMap = new Dictionary<string, string> ();
}
