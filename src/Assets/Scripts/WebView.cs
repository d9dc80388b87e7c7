/*
 * Opens a URL with Application.OpenURL and marks it shown as 1 in WebViewFlg[0]; WebviewOff puts
 * it back to 0.
 */
using UnityEngine;

/* ---------- WebView ---------- */
public class WebView
{
    //0:待機 1:WebView表示中 2:ガチャ 3:課金警告
    public static int[] WebViewFlg = new int[1];

    /* ---------- WebView起動 ---------- */
    public static void WebviewInit( string url ) {
        Application.OpenURL( url );
        WebViewFlg[0] = 1;
    }

    /* ---------- WebView終了 ---------- */
    public static void WebviewOff() {
        WebViewFlg[0] = 0;
    }
}
