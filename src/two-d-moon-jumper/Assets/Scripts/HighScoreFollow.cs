using UnityEngine;

public class HighScoreFollow : MonoBehaviour {

	public GameObject target;
	public float followBelow;
	public float moveUpYouShall;

	public endless9999ScoreManager theendless9999ScoreManager;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

}
