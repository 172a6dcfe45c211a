using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

// 서버 요청 (쿠폰).
public class RequestServer : Singleton<RequestServer>
{
    public delegate void HttpRequestDelegate(int id, string resData);

    // 응답 본문과 함께 호출된다. 서버에 닿지 못하면 빈 문자열.
    public event HttpRequestDelegate OnHttpRequest;

    // The coupon server's address is a setting; by default it is this machine.
    private const string DEFAULT_COUPON_URL = "http://127.0.0.1:8642/coupon";

    private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };

    private int _requestID;

    // 쿠폰 요청. The connecting panel stays up and touch stays off until the reply handler
    // (GameData.HandleOnHttpRequest) restores them.
    public void requestCoupon(string code)
    {
        Singleton<GameData>.Instance.GameManager.ConnectPanel.SetActive(true);
        GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;

        string url = Environment.GetEnvironmentVariable("COUPON_SERVER_URL");
        if (string.IsNullOrEmpty(url))
            url = DEFAULT_COUPON_URL;

        string resData;
        try
        {
            resData = _client.GetStringAsync(url + "?code=" + Uri.EscapeDataString(code)).GetAwaiter().GetResult();
        }
        catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
        {
            // 네트워크 오류
            resData = string.Empty;
        }

        _requestID++;
        if (OnHttpRequest != null)
            OnHttpRequest(_requestID, resData);
    }
}
