/*
 * Every six seconds of scaled time, the hero crouches both body halves, faces left or right by its
 * x position, and triggers its jump animation 0.2 seconds later. The other public methods forward
 * each pose to one or both body halves, and MoveDone puts the hero back at x = -15.
 */
using UnityEngine;
using System.Collections;

public class MainHero : MonoBehaviour {

    public HeroTop topBody;
    public HeroBottom bottomBody;
    private float timeCount;
    private float timeChange = 6f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        timeCount += Time.deltaTime;
        if (timeCount > timeChange)
        {
            timeCount = 0f;
            Sit();
            StartCoroutine(Jump(0.2f));
        }
	}

    void Sit()
    {
        topBody.Sit();
        bottomBody.Sit();
        // A negative x gives an x scale of -1 and mirrors the hero: x = -3 flips it, while x = 0
        // keeps a scale of 1.
        transform.localScale = new Vector3(transform.position.x < 0f ? -1 : 1, 1f, 1f);
    }

    IEnumerator Jump(float delay)
    {
        yield return new WaitForSeconds(delay);
        GetComponent<Animator>().SetTrigger("jump");
    }

    public void Jump1()
    {
        topBody.Jump1();
        bottomBody.Jump1();
    }

    public void Jump2()
    {
        topBody.Jump2();
        bottomBody.Jump2();
    }

    public void Down1()
    {
        bottomBody.Down1();
    }

    public void Down2()
    {
        bottomBody.Down2();
    }

    public void Ninja()
    {
        topBody.Ninja();
        bottomBody.Ninja();
    }

    public void MoveDone()
    {
        print("ABCD");
        Vector3 pos = transform.position;
        pos.x = -15f;
        transform.position = pos;
    }
}
