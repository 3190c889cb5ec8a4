namespace ConnectionManager
{
    /// <summary>
    /// Where SoldevioConnector translates: the translation server (SOAP), the local engine of
    /// Core 10 or Core 9, or the plain HTTP service of working mode 3. The tray agent's names
    /// are aliases of the same values (its setting WorkingMode holds the number).
    /// </summary>
    public enum WorkingMode
    {
        WebServicePTS10 = 0,
        LocalCore10 = 1,
        LocalCore9 = 2,
        WebServicePTSU3 = 3,

        WS_PTS10 = WebServicePTS10,
        LC_10 = LocalCore10,
        LC_9 = LocalCore9,
        MS_Office = WebServicePTSU3,
    }

    /// <summary>
    /// The task ProcessTask runs; the tray agent's names are aliases of the same values.
    /// </summary>
    public enum PTSTask
    {
        None = 0,
        Initialization,
        TranslationText,
        TranslationFiles,
        TranslationImage,
        TextToSpeech,

        TranslateText = TranslationText,
        TranslateFiles = TranslationFiles,
        RecognizeImage = TranslationImage,
    }

    /// <summary>
    /// A document sent to the server: its server id, the local file and the server's name for it.
    /// </summary>
    public class DocumentInfo
    {
        public System.Guid ServerId;
        public string LocalPath;
        public string ServerName;
    }
}
