using UnityEngine;

public class frameRate : MonoBehaviour
{
	void Start ()
	{
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
	}

	// Update is called once per frame
	void Update ()
    {
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
    }
}
