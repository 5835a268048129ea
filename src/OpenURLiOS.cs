/*
 * Unity component that owns a canvas holding a web view rect, a top bar rect and a loading image,
 * and keeps the URL queued to load apart from the one loaded or loading. OpenWebView takes a pixel
 * shift, and CloseWebView takes a completion callback of the same Action<int> type as the static
 * onCloseWebView field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

public class OpenURLiOS : MonoBehaviour
{

public Canvas WebViewCanvas;
public RectTransform WebView;
public RectTransform TopRect;
public RectTransform LoadingImage;
private string pageToLoad = "";
private string pageLoadedOrLoading = "";
private float webViewOriginalHeight;
private static Action<int> onCloseWebView;

private void Awake()
{
}

void Start()
{
}

void Update()
{
}

public void SetPageToLoad(string url)
{
}

public void OpenWebView(string url, int pixelShift)
{
}

public void CloseWebView(Action<int> closeComplete)
{
}

public bool IsLoadingPage()
{
	return false;
}

public void OpenURL(string url)
{
}

public void CloseWebViewTapped()
{
}

private void ResizeToSafeArea(RectTransform panel, bool onlyMaxY = true)
{
}

}
