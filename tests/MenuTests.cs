using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void FreeGoldButtonTogglesItsPanel()
	{
		Run("click " + Window + "Button_freegold");
		Assert.Equal("0", Show(Window + "Panel_freegold", "Transform.localPosition.y"));
		Run("click " + Window + "Button_freegold");
		Assert.Equal("1900", Show(Window + "Panel_freegold", "Transform.localPosition.y"));
		NoErrors();
	}
}
