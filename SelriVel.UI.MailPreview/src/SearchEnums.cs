namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Where in the text a highlight token must stand. None and NONE are the same.
    /// </summary>
    public enum RegularExpressionTemplate
    {
        None,

        CONTAINS,

        STARTS_WITH,

        ENDS_WITH,

        NONE = None
    }

    /// <summary>
    /// Kind of search that produced a highlight token.
    /// </summary>
    public enum SearchMode
    {
        GeneralSearch,

        ALLWORDS,

        ANYWORDS,

        EXACT,

        NOT,

        SUBJECT,

        REGENX
    }
}
