/*
 * A WebClient whose every request gives up after 2500 milliseconds.
 */
using System;
using System.Net;

internal sealed class LocalWebClient : WebClient {
    protected override WebRequest GetWebRequest(Uri address) {
        WebRequest request = base.GetWebRequest(address);
        request.Timeout = 2500;
        return request;
    }
}
