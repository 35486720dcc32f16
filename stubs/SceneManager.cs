// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): the host registers one builder
// per build index; loading clears the scene, sets the loaded index and runs the builder.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static int loaded;

        public static void Register(int buildIndex, Action builder)
        {
            builders[buildIndex] = builder;
        }

        public static void LoadScene(int buildIndex)
        {
            Engine.Clear();
            loaded = buildIndex;
            builders[buildIndex]();
        }
    }
}
