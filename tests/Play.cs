// Plays the host's screens on the stand-in engine, frame by frame, as the host program does.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static void Load(string screen)
	{
		Assert.True(Screens.Build(screen));
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Screens.Frame();
	}

	public static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();

	public static GameObject[] Named(string name) => Scene.objects.Where(o => o.name == name).ToArray();
}
