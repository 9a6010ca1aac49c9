/*
 * Draws an immediate-mode GUI overlay with mirrored edge graphics, a lid open/close toggle, a
 * seven-page sliding info carousel, two mode buttons that toggle a Touchnew component and the
 * Animator on Obj, and a buy button. Start copies the three-state button textures into their
 * GUIStyles and computes three horizontal anchor positions from the screen size. OnGUI draws
 * according to a set of public boolean flags and changes those flags when a button is clicked.
 * Update reads the per-page step flags each frame and moves page textures between the anchors. A
 * click in OnGUI therefore starts a slide, and Update carries it out on later frames.
 */
using UnityEngine;

public class UI : MonoBehaviour {

	/// <summary>
	/// Drawn as a strip 19% of the screen wide on the left edge, and drawn again on the right edge
	/// with a negative width so it appears mirrored.
	/// </summary>
	public Texture2D wings;
	
	/// <summary>
	/// Each button has three textures, for the normal, hover and active states, and a GUIStyle.
	/// Start puts the textures into the style's backgrounds, so the style needs no textures of its
	/// own in the inspector.
	/// </summary>
	public Texture2D info1;
	public Texture2D info2;
	public Texture2D info3;
	public GUIStyle info;

	public Texture2D play1;
	public Texture2D play2;
	public Texture2D play3;
	public GUIStyle play;
	
	public Texture2D view1;
	public Texture2D view2;
	public Texture2D view3;
	public GUIStyle view;
	
	public Texture2D prev1;
	public Texture2D prev2;
	public Texture2D prev3;
	public GUIStyle prev;
	
	public Texture2D next1;
	public Texture2D next2;
	public Texture2D next3;
	public GUIStyle next;
	
	public Texture2D nav1;
	public Texture2D nav2;
	public Texture2D nav3;
	public GUIStyle nav;
	
	public Texture2D exit1;
	public Texture2D exit2;
	public Texture2D exit3;
	public GUIStyle exit;
	
	public Texture2D buy1;
	public Texture2D buy2;
	public Texture2D buy3;
	public GUIStyle buy;
	
	/// <summary>
	/// Each lid click adds the open or close clip to this object's Animation component and then
	/// cross-fades to it.
	/// </summary>
	public GameObject Toplid;
	
	public AnimationClip open;
	public AnimationClip close;
	
	/// <summary>
	/// Start sets lidopen, and each lid click swaps the two flags. They therefore stay opposite,
	/// and the open and close buttons take turns in the same screen slot.
	/// </summary>
	public bool lidopen = false;
	public bool lidclose = false;
	
	public Texture2D logo;
	
	/// <summary>
	/// Mode flags read by OnGUI. menu shows the lid and info buttons, infomenu shows the carousel,
	/// and viewnavigate and viewview show the nav and play buttons, which share the top-right slot.
	/// </summary>
	public bool viewnavigate = false;
	public bool viewview = false;
	public bool menu = false;
	public bool infomenu = false;
	
	/// <summary>
	/// The Animator on Obj is enabled by the info and play buttons and disabled by the nav button.
	/// The AudioSource on Obj2 is played each time the info view opens.
	/// </summary>
	public GameObject Obj;
	public GameObject Obj2;
	
	public Texture2D open1;
	public Texture2D open2;
	public Texture2D open3;
	public GUIStyle openbut;
	
	public Texture2D close1;
	public Texture2D close2;
	public Texture2D close3;
	public GUIStyle closebut;
	
	/// <summary>
	/// Controls whether each page texture is drawn. During a slide, both the outgoing and incoming
	/// pages are true, so both are drawn.
	/// </summary>
	public bool infopage1;
	public bool infopage2;
	public bool infopage3;
	public bool infopage4;
	public bool infopage5;
	public bool infopage6;
	public bool infopage7;
	
	public Texture2D pg1;
	public Texture2D pg2;
	public Texture2D pg3;
	public Texture2D pg4;
	public Texture2D pg5;
	public Texture2D pg6;
	public Texture2D pg7;
	
	/// <summary>
	/// Controls whether the exit button is shown while the info view is open. The info button sets
	/// it and the exit button clears it.
	/// </summary>
	public bool exitinfo = false;
	
	
	public bool logobool = false;
	public Texture2D flower;
	
	/// <summary>
	/// Current x position, in pixels, of the left edge of each page texture. Update changes these
	/// values and OnGUI draws each page at its value.
	/// </summary>
	public float infopagesteppg1;
	public float infopagesteppg2;
	public float infopagesteppg3;
	public float infopagesteppg4;
	public float infopagesteppg5;
	public float infopagesteppg6;
	public float infopagesteppg7;
	/// <summary>
	/// The three anchors: off-screen left, centered, and off-screen right. Start computes them
	/// once, so they do not follow later changes to the resolution.
	/// </summary>
	public float infopagestep1;
	public float infopagestep2;
	public float infopagestep3;
	
	/// <summary>
	/// The slide chain for a page moving rightward. step1 moves the page until it passes the center
	/// anchor, and step2 snaps it onto the center. step3 moves it until it passes the right anchor,
	/// and step4 snaps it there and hides the page.
	/// </summary>
	public bool pg1infoleftstep1;
	public bool pg1infoleftstep2;
	public bool pg1infoleftstep3;
	public bool pg1infoleftstep4;
	
	/// <summary>
	/// The mirror chain for a page moving leftward. step1 and step2 bring the page to the center
	/// anchor from the right. step3 and step4 move it past the left anchor, park it there and hide
	/// it.
	/// </summary>
	public bool pg1inforightstep1;
	public bool pg1inforightstep2;
	public bool pg1inforightstep3;
	public bool pg1inforightstep4;
	
	public bool pg2infoleftstep1;
	public bool pg2infoleftstep2;
	public bool pg2infoleftstep3;
	public bool pg2infoleftstep4;
	
	public bool pg2inforightstep1;
	public bool pg2inforightstep2;
	public bool pg2inforightstep3;
	public bool pg2inforightstep4;
	
	public bool pg3infoleftstep1;
	public bool pg3infoleftstep2;
	public bool pg3infoleftstep3;
	public bool pg3infoleftstep4;
	
	public bool pg3inforightstep1;
	public bool pg3inforightstep2;
	public bool pg3inforightstep3;
	public bool pg3inforightstep4;
	
	public bool pg4infoleftstep1;
	public bool pg4infoleftstep2;
	public bool pg4infoleftstep3;
	public bool pg4infoleftstep4;
	
	public bool pg4inforightstep1;
	public bool pg4inforightstep2;
	public bool pg4inforightstep3;
	public bool pg4inforightstep4;
	
	public bool pg5infoleftstep1;
	public bool pg5infoleftstep2;
	public bool pg5infoleftstep3;
	public bool pg5infoleftstep4;
	
	public bool pg5inforightstep1;
	public bool pg5inforightstep2;
	public bool pg5inforightstep3;
	public bool pg5inforightstep4;
	
	public bool pg6infoleftstep1;
	public bool pg6infoleftstep2;
	public bool pg6infoleftstep3;
	public bool pg6infoleftstep4;
	
	public bool pg6inforightstep1;
	public bool pg6inforightstep2;
	public bool pg6inforightstep3;
	public bool pg6inforightstep4;
	
	public bool pg7infoleftstep1;
	public bool pg7infoleftstep2;
	public bool pg7infoleftstep3;
	public bool pg7infoleftstep4;
	
	public bool pg7inforightstep1;
	public bool pg7inforightstep2;
	public bool pg7inforightstep3;
	public bool pg7inforightstep4;
	
	/// <summary>
	/// Marks which page's next and prev handlers are active. Each handler clears its own flag and
	/// sets the flag of the page it brings in, so control passes as soon as the click is handled.
	/// </summary>
	public bool pg1buttons;
	public bool pg2buttons;
	public bool pg3buttons;
	public bool pg4buttons;
	public bool pg5buttons;
	public bool pg6buttons;
	public bool pg7buttons;
	
	

	// Use this for initialization
	void Start () {
		
		// Keeps the device screen from dimming or sleeping while this runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		info.normal.background = info1;
		info.hover.background = info2;
		info.active.background = info3;
		
		play.normal.background = play1;
		play.hover.background = play2;
		play.active.background = play3;
		
		view.normal.background = view1;
		view.hover.background = view2;
		view.active.background = view3;
		
		prev.normal.background = prev1;
		prev.hover.background = prev2;
		prev.active.background = prev3;
		
		next.normal.background = next1;
		next.hover.background = next2;
		next.active.background = next3;
		
		exit.normal.background = exit1;
		exit.hover.background = exit2;
		exit.active.background = exit3;
		
		nav.normal.background = nav1;
		nav.hover.background = nav2;
		nav.active.background = nav3;
		
		buy.normal.background = buy1;
		buy.hover.background = buy3;
		buy.active.background = buy3;
		
		openbut.normal.background = open1;
		openbut.hover.background = open2;
		openbut.active.background = open3;
		
		closebut.normal.background = close1;
		closebut.hover.background = close2;
		closebut.active.background = close3;
		
		// Sets the starting state: the lid button shows "open", and the menu and nav buttons are
		// visible.
		lidopen = true;
		
		viewnavigate = true;
		menu = true;
		
		logobool = true;
		
		// All pages start parked at the off-screen left anchor. The first slide into view
		// therefore comes from the left.
		infopagesteppg1 = Screen.width * -1.0f;
		infopagesteppg2 = Screen.width * -1.0f;
		infopagesteppg3 = Screen.width * -1.0f;
		infopagesteppg4 = Screen.width * -1.0f;
		infopagesteppg5 = Screen.width * -1.0f;
		infopagesteppg6 = Screen.width * -1.0f;
		infopagesteppg7 = Screen.width * -1.0f;
		
		infopagestep1 = Screen.width * -1.0f;
		// The page is square, with a side of 80% of the screen height, so this value centers it
		// horizontally. For a 1920x1080 screen this gives 960 - 432 = 528, and the page spans 528
		// to 1392. Screen.width / 2 is integer division, so an odd width rounds down.
		infopagestep2 = Screen.width / 2 - Screen.height * 0.40f;
		infopagestep3 = Screen.width * 1.0f;
		
		// Page 1 owns the next and prev handlers when the info view first opens.
		pg1buttons = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Pages move at four screen widths per second. For a 1920-wide screen that is 7680 px/s,
		// so the trip from -1920 to the center at 528 (2448 px) takes about 0.32 s.
		if(pg1infoleftstep1)
		{
			infopage1 = true;
			
			infopagesteppg1 += Time.deltaTime * (Screen.width * 4.0f);
			
			// The page overshoots by up to one frame's movement. The snap block just below runs in
			// the same Update, so the overshoot is never drawn.
			if(infopagesteppg1 > infopagestep2)
			{
				pg1infoleftstep1 = false;
				pg1infoleftstep2 = true;
			}
		}
		
		if(pg1infoleftstep2)
		{
			infopagesteppg1 = infopagestep2;
			pg1infoleftstep2 = false;
		}
		
		// The exit slide starts from wherever the page is, which is normally the center anchor.
		if(pg1infoleftstep3)
		{
			infopagesteppg1 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg1 > infopagestep3)
			{
				pg1infoleftstep3 = false;
				pg1infoleftstep4 = true;
			}	
		}
		
		// Clearing infopage1 stops OnGUI from drawing the page once it is parked off-screen right.
		if(pg1infoleftstep4)
		{
			infopagesteppg1 = infopagestep3;
			pg1infoleftstep4 = false;
			infopage1 = false;
		}
		
		// Used when page 1 enters from the right anchor after a prev click on page 2.
		if(pg1inforightstep1)
		{
			infopagesteppg1 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg1 < infopagestep2)
			{
				pg1inforightstep1 = false;
				pg1inforightstep2 = true;
			}
		}
		
		if(pg1inforightstep2)
		{
			infopagesteppg1 = infopagestep2;
			pg1inforightstep2 = false;
		}
		
		// Used when page 1 leaves to the left because prev was clicked on it and page 7 is coming
		// in.
		if(pg1inforightstep3)
		{
			infopagesteppg1 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg1 < infopagestep1)
			{
				pg1inforightstep3 = false;
				pg1inforightstep4 = true;
			}
		}
		
		if(pg1inforightstep4)
		{
			infopagesteppg1 = infopagestep1;
			pg1inforightstep4 = false;
			infopage1 = false;
		}
		
		// Pages 2 to 7 repeat the same four-step chains, using their own position and step fields.
		// The step blocks of each page are checked in order, so a step1 that finishes is snapped
		// by step2 in the same frame.
		if(pg2infoleftstep1)
		{
			infopage2 = true;
			
			infopagesteppg2 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg2 > infopagestep2)
			{
				pg2infoleftstep1 = false;
				pg2infoleftstep2 = true;
			}
		}
		
		if(pg2infoleftstep2)
		{
			infopagesteppg2 = infopagestep2;
			pg2infoleftstep2 = false;
		}
		
		if(pg2infoleftstep3)
		{
			infopagesteppg2 += Time.deltaTime * (Screen.width * 4.0f);
			
			if (infopagesteppg2 > infopagestep3)
			{
				pg2infoleftstep3 = false;
				pg2infoleftstep4 = true;
			}	
		}
		
		if(pg2infoleftstep4)
		{
			infopagesteppg2 = infopagestep3;
			pg2infoleftstep4 = false;
			infopage2 = false;
		}
		
		if(pg2inforightstep1)
		{
			infopagesteppg2 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg2 < infopagestep2)
			{
				pg2inforightstep1 = false;
				pg2inforightstep2 = true;
			}
		}
		
		if(pg2inforightstep2)
		{
			infopagesteppg2 = infopagestep2;
			pg2inforightstep2 = false;
		}
		
		if(pg2inforightstep3)
		{
			infopagesteppg2 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg2 < infopagestep1)
			{
				pg2inforightstep3 = false;
				pg2inforightstep4 = true;
			}
		}
		
		if(pg2inforightstep4)
		{
			infopagesteppg2 = infopagestep1;
			pg2inforightstep4 = false;
			infopage2 = false;
		}
		
		
		// Page 3 chain. The structure is identical, with page 3's fields.
		if(pg3infoleftstep1)
		{
			infopage3 = true;
			
			infopagesteppg3 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg3 > infopagestep2)
			{
				pg3infoleftstep1 = false;
				pg3infoleftstep2 = true;
			}
		}
		
		if(pg3infoleftstep2)
		{
			infopagesteppg3 = infopagestep2;
			pg3infoleftstep2 = false;
		}
		
		if(pg3infoleftstep3)
		{
			infopagesteppg3 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg3 > infopagestep3)
			{
				pg3infoleftstep3 = false;
				pg3infoleftstep4 = true;
			}	
		}
		
		if(pg3infoleftstep4)
		{
			infopagesteppg3 = infopagestep3;
			pg3infoleftstep4 = false;
			infopage3 = false;
		}
		
		if(pg3inforightstep1)
		{
			infopagesteppg3 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg3 < infopagestep2)
			{
				pg3inforightstep1 = false;
				pg3inforightstep2 = true;
			}
		}
		
		if(pg3inforightstep2)
		{
			infopagesteppg3 = infopagestep2;
			pg3inforightstep2 = false;
		}
		
		if(pg3inforightstep3)
		{
			infopagesteppg3 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg3 < infopagestep1)
			{
				pg3inforightstep3 = false;
				pg3inforightstep4 = true;
			}
		}
		
		if(pg3inforightstep4)
		{
			infopagesteppg3 = infopagestep1;
			pg3inforightstep4 = false;
			infopage3 = false;
		}
		
		// Page 4 chain.
		if(pg4infoleftstep1)
		{
			infopage4 = true;
			
			infopagesteppg4 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg4 > infopagestep2)
			{
				pg4infoleftstep1 = false;
				pg4infoleftstep2 = true;
			}
		}
		
		if(pg4infoleftstep2)
		{
			infopagesteppg4 = infopagestep2;
			pg4infoleftstep2 = false;
		}
		
		if(pg4infoleftstep3)
		{
			infopagesteppg4 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg4 > infopagestep3)
			{
				pg4infoleftstep3 = false;
				pg4infoleftstep4 = true;
			}	
		}
		
		if(pg4infoleftstep4)
		{
			infopagesteppg4 = infopagestep3;
			pg4infoleftstep4 = false;
			infopage4 = false;
		}
		
		if(pg4inforightstep1)
		{
			infopagesteppg4 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg4 < infopagestep2)
			{
				pg4inforightstep1 = false;
				pg4inforightstep2 = true;
			}
		}
		
		if(pg4inforightstep2)
		{
			infopagesteppg4 = infopagestep2;
			pg4inforightstep2 = false;
		}
		
		if(pg4inforightstep3)
		{
			infopagesteppg4 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg4 < infopagestep1)
			{
				pg4inforightstep3 = false;
				pg4inforightstep4 = true;
			}
		}
		
		if(pg4inforightstep4)
		{
			infopagesteppg4 = infopagestep1;
			pg4inforightstep4 = false;
			infopage4 = false;
		}
		
		
		// Page 5 chain. The left step1 branch also sets infopage5 itself, so setting only the step
		// flag is enough to make the page visible from the next Update.
		if(pg5infoleftstep1)
		{
			infopage5 = true;
			
			infopagesteppg5 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg5 > infopagestep2)
			{
				pg5infoleftstep1 = false;
				pg5infoleftstep2 = true;
			}
		}
		
		if(pg5infoleftstep2)
		{
			infopagesteppg5 = infopagestep2;
			pg5infoleftstep2 = false;
		}
		
		if(pg5infoleftstep3)
		{
			infopagesteppg5 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg5 > infopagestep3)
			{
				pg5infoleftstep3 = false;
				pg5infoleftstep4 = true;
			}	
		}
		
		if(pg5infoleftstep4)
		{
			infopagesteppg5 = infopagestep3;
			pg5infoleftstep4 = false;
			infopage5 = false;
		}
		
		if(pg5inforightstep1)
		{
			infopagesteppg5 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg5 < infopagestep2)
			{
				pg5inforightstep1 = false;
				pg5inforightstep2 = true;
			}
		}
		
		if(pg5inforightstep2)
		{
			infopagesteppg5 = infopagestep2;
			pg5inforightstep2 = false;
		}
		
		if(pg5inforightstep3)
		{
			infopagesteppg5 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg5 < infopagestep1)
			{
				pg5inforightstep3 = false;
				pg5inforightstep4 = true;
			}
		}
		
		if(pg5inforightstep4)
		{
			infopagesteppg5 = infopagestep1;
			pg5inforightstep4 = false;
			infopage5 = false;
		}
		
		
		
		// Page 6 chain. The next handler on page 5 relies on this branch setting infopage6,
		// because that handler does not set it.
		if(pg6infoleftstep1)
		{
			infopage6 = true;
			
			infopagesteppg6 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg6 > infopagestep2)
			{
				pg6infoleftstep1 = false;
				pg6infoleftstep2 = true;
			}
		}
		
		if(pg6infoleftstep2)
		{
			infopagesteppg6 = infopagestep2;
			pg6infoleftstep2 = false;
		}
		
		if(pg6infoleftstep3)
		{
			infopagesteppg6 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg6 > infopagestep3)
			{
				pg6infoleftstep3 = false;
				pg6infoleftstep4 = true;
			}	
		}
		
		if(pg6infoleftstep4)
		{
			infopagesteppg6 = infopagestep3;
			pg6infoleftstep4 = false;
			infopage6 = false;
		}
		
		if(pg6inforightstep1)
		{
			infopagesteppg6 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg6 < infopagestep2)
			{
				pg6inforightstep1 = false;
				pg6inforightstep2 = true;
			}
		}
		
		if(pg6inforightstep2)
		{
			infopagesteppg6 = infopagestep2;
			pg6inforightstep2 = false;
		}
		
		if(pg6inforightstep3)
		{
			infopagesteppg6 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg6 < infopagestep1)
			{
				pg6inforightstep3 = false;
				pg6inforightstep4 = true;
			}
		}
		
		if(pg6inforightstep4)
		{
			infopagesteppg6 = infopagestep1;
			pg6inforightstep4 = false;
			infopage6 = false;
		}
		
		
		
		// Page 7 chain. Page 7 is the wrap target of page 1's prev button, and it leads back to
		// page 1 through its own next button.
		if(pg7infoleftstep1)
		{
			infopage7 = true;
			
			infopagesteppg7 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg7 > infopagestep2)
			{
				pg7infoleftstep1 = false;
				pg7infoleftstep2 = true;
			}
		}
		
		if(pg7infoleftstep2)
		{
			infopagesteppg7 = infopagestep2;
			pg7infoleftstep2 = false;
		}
		
		if(pg7infoleftstep3)
		{
			infopagesteppg7 += Time.deltaTime * (Screen.width * 4.0f);
			
			if(infopagesteppg7 > infopagestep3)
			{
				pg7infoleftstep3 = false;
				pg7infoleftstep4 = true;
			}	
		}
		
		if(pg7infoleftstep4)
		{
			infopagesteppg7 = infopagestep3;
			pg7infoleftstep4 = false;
			infopage7 = false;
		}
		
		if(pg7inforightstep1)
		{
			infopagesteppg7 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg7 < infopagestep2)
			{
				pg7inforightstep1 = false;
				pg7inforightstep2 = true;
			}
		}
		
		if(pg7inforightstep2)
		{
			infopagesteppg7 = infopagestep2;
			pg7inforightstep2 = false;
		}
		
		if(pg7inforightstep3)
		{
			infopagesteppg7 += Time.deltaTime * (Screen.width * -4.0f);
			
			if(infopagesteppg7 < infopagestep1)
			{
				pg7inforightstep3 = false;
				pg7inforightstep4 = true;
			}
		}
		
		if(pg7inforightstep4)
		{
			infopagesteppg7 = infopagestep1;
			pg7inforightstep4 = false;
			infopage7 = false;
		}
		
		
	}
	
	/// <summary>
	/// Immediate-mode GUI: draw order sets the layering, so later calls appear on top. Each
	/// GUI.Button call both draws the button and returns true for the click it handles in that
	/// call.
	/// </summary>
	void OnGUI (){
		
		
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
		
		// Starting at x = Screen.width with a negative width draws the texture leftward from the
		// right edge, which flips it horizontally.
		GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
		
		if(menu)
		{
						
			if(lidopen)
			{
				// Square button with a side of 11% of the screen width. On a 1920x1080 screen the
				// side is 211.2 and y = 540 - 113.28 = 426.72, close to vertical center. The same
				// rect is used for the prev buttons.
				if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", openbut))
				{
					// AddClip runs on every click, before CrossFade, so the clip is always
					// registered under the name that CrossFade uses.
					Toplid.GetComponent<Animation>().AddClip(open,"open");
					Toplid.GetComponent<Animation>().CrossFade("open");
					lidopen = false;
					lidclose = true;
				}
			}
			
			if(lidclose)
			{
				if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", closebut))
				{
					Toplid.GetComponent<Animation>().AddClip(close,"close");
					Toplid.GetComponent<Animation>().CrossFade("close");
					lidclose = false;
					lidopen = true;
				}
			}
			
			// The info button, in the right-edge slot. Some flags are set more than once in this
			// block, and the later assignment wins: viewnavigate and viewview both end as false.
			if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", info))
			{				
				// Starts page 1's entry slide from its stored position, which after Start is the
				// off-screen left anchor.
				pg1infoleftstep1 = true;
				pg1buttons = true;
				viewnavigate = true;
				viewview = true;
				
				// This assumes a Touchnew component on this same GameObject. GetComponent returns
				// null otherwise, and this line would throw.
				GetComponent<Touchnew>().enabled = false;
				
				Obj.GetComponent<Animator>().enabled = true;
				
				Obj2.GetComponent<AudioSource>().Play();
				
				// If the lid is currently open, the close animation plays before the info view
				// takes over. The flags are reset either way, so the menu later shows the "open"
				// button.
				if(lidclose)
				{
					Toplid.GetComponent<Animation>().AddClip(close,"close");
					Toplid.GetComponent<Animation>().CrossFade("close");		
				}
				lidclose = false;
				lidopen = true;
				
				logobool = false;
				
				menu = false;
				infomenu = true;
				exitinfo = true;
				viewnavigate = false;
				viewview = false;
				
				// Only page 1 is visible when the info view opens.
				infopage1 = true;
				infopage2 = false;
				infopage3 = false;
				infopage4 = false;
				infopage5 = false;
				infopage6 = false;
				infopage7 = false;
				
			}
			
		}
		
		
		
		// Nav and play share the top-right slot. Clicking nav hands control to Touchnew and stops
		// the Animator, and play does the reverse.
		if(viewnavigate)
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height * 0.02f, Screen.width * 0.09f, Screen.width * 0.09f), "", nav))
			{
				viewnavigate = false;
				viewview = true;
				
				menu = true;
				infomenu = false;
				
				GetComponent<Touchnew>().enabled = true;
				
				Obj.GetComponent<Animator>().enabled = false;
			}
		
		}
		
		// Each visible page is drawn at its current slide position. Only the page whose button
		// flag is set draws the wings and the clickable next and prev buttons.
		if(infomenu)
		{
			
			if(infopage1)
			{
				GUI.DrawTexture(new Rect(infopagesteppg1, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg1);
				
				if(pg1buttons)
				{
					// The wings are redrawn after the page texture, so a sliding page passes
					// underneath the screen edges.
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					// Next: the following page is placed at the off-screen left anchor. This page
					// starts its step3 exit to the right while the new page starts its step1 entry
					// toward the center.
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg2 = Screen.width * -1.0f;
						
						pg1buttons = false;
						pg2buttons = true;
						
						pg1infoleftstep3 = true;
						pg2infoleftstep1 = true;
						
						infopage2 = true;
						infopage3 = false;
						infopage4 = false;
						infopage5 = false;
						infopage6 = false;
					}
					
					// Prev on page 1 wraps to page 7. Page 7 is placed at the right anchor and
					// slides left to the center while page 1 slides out to the left.
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg7 = Screen.width * 1.0f;
						
						pg1buttons = false;
						infopage7 = true;
						pg7buttons = true;
						
						pg7inforightstep1 = true;
						pg1inforightstep3 = true;
						
						infopage2 = false;
						infopage3 = false;
						infopage4 = false;
						infopage5 = false;
					}
				}
			}
			
			if(infopage2)
			{
				GUI.DrawTexture(new Rect(infopagesteppg2, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg2);
				
				if(pg2buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg3 = Screen.width * -1.0f;
						
						pg2buttons = false;
						pg3buttons = true;
						
						pg2infoleftstep3 = true;
						pg3infoleftstep1 = true;
						
						infopage3 = true;
						infopage1 = false;
						infopage4 = false;
						infopage5 = false;
						infopage6 = false;
					}
					
					// Prev: the earlier page enters from the right anchor with rightstep1, and
					// this page leaves to the left with rightstep3.
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg1 = Screen.width * 1.0f;
						
						pg2buttons = false;
						infopage1 = true;
						pg1buttons = true;
						
						pg1inforightstep1 = true;
						pg2inforightstep3 = true;
						
						infopage3 = false;
						infopage4 = false;
						infopage5 = false;
						infopage6 = false;
					}
				}
			}
			
			if(infopage3)
			{
				GUI.DrawTexture(new Rect(infopagesteppg3, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg3);
				
				if(pg3buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg4 = Screen.width * -1.0f;
						
						pg3buttons = false;
						pg4buttons = true;
						
						pg3infoleftstep3 = true;
						pg4infoleftstep1 = true;
						
						infopage4 = true;
						infopage1 = false;
						infopage2 = false;
						infopage5 = false;
						infopage6 = false;
					}
					
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg2 = Screen.width * 1.0f;
						
						pg3buttons = false;
						infopage2 = true;
						pg2buttons = true;
						
						pg2inforightstep1 = true;
						pg3inforightstep3 = true;
						
						infopage1 = false;
						infopage4 = false;
						infopage5 = false;
						infopage6 = false;
					}
				}
			}
			
			
			
			if(infopage4)
			{
				GUI.DrawTexture(new Rect(infopagesteppg4, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg4);
				
				if(pg4buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg5 = Screen.width * -1.0f;
						
						pg4buttons = false;
						pg5buttons = true;
						
						pg4infoleftstep3 = true;
						pg5infoleftstep1 = true;
						
						infopage5 = true;
						infopage2 = false;
						infopage3 = false;
						infopage1 = false;
						infopage6 = false;
					}
					
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg3 = Screen.width * 1.0f;
						
						pg4buttons = false;
						infopage3 = true;
						pg3buttons = true;
						
						pg3inforightstep1 = true;
						pg4inforightstep3 = true;
						
						infopage1 = false;
						infopage2 = false;
						infopage5 = false;
						infopage6 = false;
					}
				}
			}
			
			if(infopage5)
			{
				GUI.DrawTexture(new Rect(infopagesteppg5, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg5);
				
				if(pg5buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg6 = Screen.width * -1.0f;
						
						pg5buttons = false;
						pg6buttons = true;
						
						// infopage6 is not set here. Update's pg6infoleftstep1 branch sets it, so
						// page 6 starts drawing one frame later.
						pg5infoleftstep3 = true;
						pg6infoleftstep1 = true;
						
						infopage1 = false;
						infopage3 = false;
						infopage4 = false;
						infopage2 = false;
					}
					
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg4 = Screen.width * 1.0f;
						
						pg5buttons = false;
						infopage4 = true;
						pg4buttons = true;
						
						pg4inforightstep1 = true;
						pg5inforightstep3 = true;
						
						infopage1 = false;
						infopage3 = false;
						infopage2 = false;
						infopage6 = false;
					}
				}
			}
			
			if(infopage6)
			{
				GUI.DrawTexture(new Rect(infopagesteppg6, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg6);
				
				if(pg6buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg7 = Screen.width * -1.0f;
						
						pg6buttons = false;
						pg7buttons = true;
						
						pg6infoleftstep3 = true;
						pg7infoleftstep1 = true;
						
						infopage7 = true;
						infopage2 = false;
						infopage3 = false;
						infopage4 = false;
						infopage5 = false;
					}
					
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg5 = Screen.width * 1.0f;
						
						pg6buttons = false;
						infopage5 = true;
						pg5buttons = true;
						
						pg5inforightstep1 = true;
						pg6inforightstep3 = true;
						
						infopage1 = false;
						infopage3 = false;
						infopage4 = false;
						infopage2 = false;
					}
				}
			}
			
			if(infopage7)
			{
				GUI.DrawTexture(new Rect(infopagesteppg7, Screen.height / 2 - Screen.height * 0.40f, Screen.height * 0.80f, Screen.height * 0.80f) , pg7);
				
				if(pg7buttons)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
					
					GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
					
					// Next on page 7 wraps to page 1, which re-enters from the left anchor.
					if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next))
					{
						infopagesteppg1 = Screen.width * -1.0f;
						
						pg7buttons = false;
						pg1buttons = true;
						
						pg7infoleftstep3 = true;
						pg1infoleftstep1 = true;
						
						infopage1 = true;
						infopage2 = false;
						infopage3 = false;
						infopage4 = false;
						infopage5 = false;
					}
					
					if(GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev))
					{
						infopagesteppg6 = Screen.width * 1.0f;
						
						pg7buttons = false;
						infopage6 = true;
						pg6buttons = true;
						
						pg6inforightstep1 = true;
						pg7inforightstep3 = true;
						
						infopage1 = false;
						infopage3 = false;
						infopage4 = false;
						infopage2 = false;
					}
				}
			}
			
			// These wings and button graphics are drawn after every page, so they always cover the
			// sliding pages and show the arrows in the same rects as the page-owned buttons. Their
			// return values are not checked, so the page-owned buttons drawn earlier do the actual
			// navigation.
			GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.19f, Screen.height), wings);
	
			GUI.DrawTexture(new Rect(Screen.width, 0, -Screen.width * 0.19f, Screen.height), wings);
	
		
			GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", next);
			
			GUI.Button(new Rect(0, Screen.height / 2 - Screen.width * 0.059f, Screen.width * 0.11f, Screen.width * 0.11f), "", prev);
			
			
			if(exitinfo)
			{
				// The exit button, at top center, is 7% of the screen width. It returns to the
				// menu and leaves the page positions and button-ownership flags as they are.
				if(GUI.Button(new Rect(Screen.width / 2 - Screen.width * 0.035f, 0, Screen.width * 0.07f, Screen.width * 0.07f), "", exit))
				{
					menu = true;
					
					infomenu = false;
					exitinfo = false;
					
					viewnavigate = true;
					
					logobool = true;
				}
			}
		}
		
		// The buy button is centered near the bottom, with a width of 20% of the screen width and
		// a height of 60% of that width. It opens an external web address through
		// Application.OpenURL.
		if(GUI.Button(new Rect(Screen.width / 2 - Screen.width * 0.1f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.width * 0.2f * 0.6f), "", buy))
		{
			Application.OpenURL("http://www.1shoppingcart.com/app/?af=AFFILIATE_ID");
		}
		
		if(viewview)
		{
			// Play reverses nav: it disables Touchnew, re-enables the Animator on Obj, and puts
			// the nav button back in this slot.
			if(GUI.Button(new Rect(Screen.width - Screen.width * 0.11f, Screen.height * 0.02f, Screen.width * 0.09f, Screen.width * 0.09f), "", play))
			{
				viewnavigate = true;
				viewview = false;
				
				menu = true;
				
				infomenu = false;
				
				GetComponent<Touchnew>().enabled = false;
				
				Obj.GetComponent<Animator>().enabled = true;
			}
		}
		
	}
}
