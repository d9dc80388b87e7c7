/*
 * Logs through Debug.Log; MyDebugErrSet also keeps the latest error in MyDebugTextStr[0],
 * overwriting the previous one.
 */
using UnityEngine;

/* ---------- デバッグ用 ---------- */
public class MyDebug
{
    public static string[] MyDebugTextStr = new string[2];

    /* ---------- ログ出力 ---------- */
    public static void Log( string str ) {
        Debug.Log( str );
    }

    /* ---------- エラー文字の保持とログ出力 ---------- */
    public static void MyDebugErrSet( string str ) {
        MyDebugTextStr[0] = str;
        Log( str );
    }
}
