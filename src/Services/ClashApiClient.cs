/*
 * Talks to the running engine's Clash-style API on 127.0.0.1:9090 with the session's Bearer secret:
 * reads the live connections and closes one. An engine that is not running, does not answer within
 * a few seconds or refuses the request gives null or false instead of an exception.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;

namespace AnywhereWinUI.Services;

public static class ClashApiClient
{
    private static readonly HttpClient Http = new()
    {
        BaseAddress = new Uri("http://127.0.0.1:9090/"),
        Timeout = TimeSpan.FromSeconds(3)
    };

    public static async Task<ClashConnectionsMessage?> GetConnectionsAsync(CancellationToken ct = default)
    {
        try
        {
            using var request = Request(HttpMethod.Get, "connections");
            using var response = await Http.SendAsync(request, ct).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode) return null;
            await using var body = await response.Content.ReadAsStreamAsync(ct).ConfigureAwait(false);
            return await JsonSerializer.DeserializeAsync<ClashConnectionsMessage>(body, cancellationToken: ct).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException or JsonException)
        {
            return null;
        }
    }

    public static async Task<bool> CloseConnectionAsync(string id, CancellationToken ct = default)
    {
        try
        {
            using var request = Request(HttpMethod.Delete, "connections/" + Uri.EscapeDataString(id));
            using var response = await Http.SendAsync(request, ct).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException)
        {
            return false;
        }
    }

    private static HttpRequestMessage Request(HttpMethod method, string path)
    {
        var request = new HttpRequestMessage(method, path);
        var secret = AppSession.Instance.ClashApiSecret;
        if (!string.IsNullOrEmpty(secret))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", secret);
        return request;
    }
}
