// Stand-in for the Windows Runtime: the WebView's error codes, by member name, as src/ converts them.
namespace Windows.Web
{
    /// <summary>
    /// Members here take 0, 1, 2 in order, unlike Windows, where HTTP statuses carry their codes
    /// (NotFound is 404), so only the names line up.
    /// </summary>
    public enum WebErrorStatus
    {
        Unknown, CertificateCommonNameIsIncorrect, CertificateExpired, CertificateContainsErrors,
        CertificateRevoked, CertificateIsInvalid, ServerUnreachable, Timeout,
        ErrorHttpInvalidServerResponse, ConnectionAborted, ConnectionReset, Disconnected,
        HttpToHttpsOnRedirection, HttpsToHttpOnRedirection, CannotConnect, HostNameNotResolved,
        OperationCanceled, RedirectFailed, UnexpectedStatusCode, UnexpectedRedirection,
        UnexpectedClientError, UnexpectedServerError, InsufficientRangeSupport,
        MissingContentLengthSupport, MultipleChoices, MovedPermanently, Found, SeeOther, NotModified,
        UseProxy, TemporaryRedirect, BadRequest, Unauthorized, PaymentRequired, Forbidden, NotFound,
        MethodNotAllowed, NotAcceptable, ProxyAuthenticationRequired, RequestTimeout, Conflict, Gone,
        LengthRequired, PreconditionFailed, RequestEntityTooLarge, RequestUriTooLong, UnsupportedMediaType,
        RequestedRangeNotSatisfiable, ExpectationFailed, InternalServerError, NotImplemented, BadGateway,
        ServiceUnavailable, GatewayTimeout, HttpVersionNotSupported
    }
}
