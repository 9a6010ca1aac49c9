/*
 * Draws a menu with immediate-mode GUI: a square background, two branding strips along the bottom,
 * and two image buttons. Start gives each button style its three state textures. The larger button
 * loads the product-viewer scene, and the smaller one opens a web page.
 */
using UnityEngine;

public class Menu : MonoBehaviour { 
				
				public Texture2D bg;
	//Static Buttons
				public Texture2D enter1;
				public Texture2D enter2;
				public Texture2D enter3;
				public GUIStyle enter;
	
	//static Buttons
				public Texture2D web1;				
				public Texture2D web2;				
				public Texture2D web3;				
				public GUIStyle web;				
				public Texture2D brands1;				
				public Texture2D brands2;				
	
	
	// Use this for initialization
	void Start () {
		
			// Each button shows these images for its normal, hover and pressed states.
			enter.normal.background=enter1;
			enter.hover.background=enter2;
			enter.active.background=enter3;
			
			web.normal.background=web1;
			web.hover.background=web2;
			web.active.background=web3;
			
			}
	
	
	void OnGUI () {
				//Camera background image code 
				GUI.DrawTexture(new Rect(Screen.width/2-(Screen.height*0.50f), 0, Screen.height, Screen.height), bg);	
	
				//Static Assests Branding
				GUI.DrawTexture(new Rect(0, Screen.height-(Screen.height*0.15f), (Screen.height*0.15f)*3, Screen.height*0.15f), brands1);	
				GUI.DrawTexture(new Rect(Screen.width-(Screen.height*0.15f)*2.5f, Screen.height-(Screen.height*0.15f), (Screen.height*0.15f)*2.5f, Screen.height*0.15f), brands2);	

		  		//ENTER button
				if(GUI.Button(new Rect((Screen.width/2)-(Screen.height*0.175f), Screen.height*0.57f, Screen.height*0.35f, Screen.height*0.35f),"",enter))
						Application.LoadLevel("3-productviewer");
						
				//Web button
				if(GUI.Button(new Rect((Screen.width/2)-(Screen.height*0.072f), Screen.height*0.179f, Screen.height*0.15f, Screen.height*0.15f),"",web))
						Application.OpenURL("http://www.1shoppingcart.com/app/?af=AFFILIATE_ID");
		
	}
}
