public enum PathEditorStyle
{
	PATH_1,
	PATH_2,
	PATH_3,
	PATH_4,
	PATH_5,
	PATH_6,
	PATH_7,
	PATH_8
}
