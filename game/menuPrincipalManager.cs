using UnityEngine;

public class menuPrincipalManager : MonoBehaviour
{
	public menuPrincipal CurrentMenu;
	
	public menuPrincipalManager() { }
	
	// Initializer, performed when this script runs for the first time.
	public void Start()
	{
		ShowMenu(this.CurrentMenu);
	}
	
	// Logic to shift from one menu to another
	public void ShowMenu(menuPrincipal menu)
	{
		if(this.CurrentMenu != null)
			this.CurrentMenu.IsOpen = false; // Hide the current menu
		
		this.CurrentMenu = menu; // "update" the current menu
		if(this.CurrentMenu != null)
			this.CurrentMenu.IsOpen = true; // Show the new menu
	}
}
