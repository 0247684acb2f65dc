/*
 * Checks that building the level makes this Org the singleton, with its scene objects found and
 * Achiv's drawn missions set.
 */
using UnityEngine;
using Xunit;

public class SilnikTest : Scena
{
	[Fact]
	public void OrgFindsItsSceneObjects()
	{
		Assert.Same(org, Org.instance);
		Assert.Equal("Asource1", Org.Asource1.name);
		Assert.Equal(5, Org.MonKont1.Length);
		Assert.NotNull(Achiv.instance.WylosowaneMis);
	}
}
