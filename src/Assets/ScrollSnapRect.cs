using UnityEngine;

public class ScrollSnapRect : MonoBehaviour
{
    // the pages, one per child, side by side
    public Transform content;
    // how far in pixels a horizontal swipe must go to turn a page
    public float swipeDistance = 100f;
    public int _currentPage;

    Vector2 swipeStart;

    void Update()
    {
        if (Input.touchCount == 0)
        {
            return;
        }

        Touch touch = Input.GetTouch(0);
        if (touch.phase == TouchPhase.Began)
        {
            swipeStart = touch.position;
        }
        else if (touch.phase == TouchPhase.Ended)
        {
            float swiped = touch.position.x - swipeStart.x;
            if (Mathf.Abs(swiped) >= swipeDistance)
            {
                // a swipe to the left brings the next page in from the right
                _currentPage = Mathf.Clamp(_currentPage + (swiped < 0 ? 1 : -1), 0, content.childCount - 1);
            }
        }
    }
}
