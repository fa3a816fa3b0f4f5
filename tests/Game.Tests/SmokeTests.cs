using UnityEngine;
using Xunit;

public class SmokeTests : GameTest
{
	[Fact]
	public void LessonLevelStarts()
	{
		LessonScene s = LessonScene.Build();
		EngineHost.Frame(0.02f);
		Assert.Equal("Number\nof\nmistakes: 3", s.tutorial.nom.text);
	}
}
