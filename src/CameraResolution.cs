/*
 * Fits the camera's viewport to a 640x960 portrait design ratio: it fills the screen's width or
 * height and centres the rest as empty bands.
 */
using UnityEngine;

/// <summary>
/// Android屏幕适配方案 (先让屏幕宽度适应，再判断是否超出屏幕高度，超出即被截掉)
/// </summary>
public class CameraResolution : MonoBehaviour {
	
	private Camera m_camera;
	private float ratio;
	void Start () {		
		ApplyResolution();
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Awake runs before Start, so m_camera is set before ApplyResolution reads it.
	/// </summary>
	void Awake(){
		m_camera = gameObject.GetComponent<Camera> ();
	}
	
	void ApplyResolution () {
		float designWidth = 640f;
		float designHeight = 960f;
		float designRatio = designWidth / designHeight;
		float screenWidth = m_camera.GetScreenWidth();
		float screenHeight = m_camera.GetScreenHeight();
		float screenRatio = screenWidth / screenHeight;
		float newWidth = 0f;
		float newHeight = 0f;
		float newX = 0f;
		float newY = 0f;
		// For a 720x1280 screen, 0.5625 < 0.667, so width stays 720, height becomes 1080 and newY
		// is 100, giving 100-pixel bands above and below.
		if(screenRatio<designRatio){//宽高比比设计图小，让总矩形的宽度适应屏幕，再看总矩形的高度是否超出屏幕
			newWidth = screenWidth;
			newHeight = newWidth/designRatio;
			newY = (screenHeight- newHeight)*0.5f;
		}else{//宽高比比设计图大，让总矩形的高度适应屏幕，再看总矩形的宽度是否超出屏幕
			newHeight = screenHeight;
			newWidth = newHeight*designRatio;
			newX = (screenWidth - newWidth)*0.5f;
		}
		m_camera.orthographicSize = designHeight/m_camera.GetScreenHeight();
		m_camera.aspect = designRatio;
		m_camera.pixelRect=new Rect(newX,newY,newWidth,newHeight);
	}
}
