// Requires a GUIText component
 
using UnityEngine;

public class FPS : MonoBehaviour {
     
    public float updateInterval = 0.5F;
     
    private double lastInterval;
    private int frames = 0;
    private float fps;
 
    void Start() {
        // realtimeSinceStartup is unaffected by time scale, so intervals are measured in
        // wall-clock time.
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }
 	
 	void OnGUI() {
		// Shows only the last computed average, so the text changes at most once per interval.
		guiText.text = "" + fps.ToString("f2");
	}
     
    void Update() {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval) {
            // Example: 30 frames over 0.5 seconds gives 60.00.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
