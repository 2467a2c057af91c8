public enum MainMenuTransition
{
	DIRECTI_MENU,
	DIRECT_LEVEL,
	LEVEL_TO_MENU,
	MENU_TO_LEVEL
}
