namespace TORTARIO.Anbindung.Sample
{
    /// <summary>
    /// The send methods of the receiver web service, listed by name in "2. Choose Action".
    /// </summary>
    public enum ServiceAction
    {
        GetServerTime,
        GetServiceVersion,
        SignCompressArchive,
        SignVerifyCompressArchive,
        VerifyCompressArchive,
    }

    /// <summary>
    /// The receive methods of the archive web service, listed by name in "6. Choose Receive Action".
    /// </summary>
    public enum ArchiveAction
    {
        GetSignature,
        GetVerification,
        GetDocumentList,
    }
}
