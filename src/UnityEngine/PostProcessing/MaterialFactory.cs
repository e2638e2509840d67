/*
 * Caches one Material per shader name, creating it with Shader.Find the first time it is asked
 * for, and destroys all of them on Dispose.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.PostProcessing
{
    public sealed class MaterialFactory : IDisposable
    {
        Dictionary<string, Material> m_Materials;

        public MaterialFactory()
        {
            m_Materials = new Dictionary<string, Material>();
        }

        public Material Get(string shaderName)
        {
            Material material;

            // Later calls with the same name return the same cached instance.
            if (!m_Materials.TryGetValue(shaderName, out material))
            {
                var shader = Shader.Find(shaderName);

                if (shader == null)
                {
                    // An unknown shader name throws ArgumentException and nothing is cached.
                    throw new ArgumentException(string.Format("Shader not found ({0})", shaderName));
                }

                material = new Material(shader);
                // The name uses the text after the last slash, so "Hidden/Fx/Blur" gives "PostFX -
                // Blur"; with no slash, LastIndexOf gives -1 and the whole name is kept.
                material.name = string.Format("PostFX - {0}", shaderName.Substring(shaderName.LastIndexOf("/") + 1));
                // DontSave keeps the material out of saved scenes and out of automatic unloading,
                // so Dispose has to destroy it.
                material.hideFlags = HideFlags.DontSave;

                m_Materials.Add(shaderName, material);
            }

            return material;
        }

        public void Dispose()
        {
            // Clear all cached materials
            var enumerator = m_Materials.GetEnumerator();

            while (enumerator.MoveNext())
            {
                var material = enumerator.Current.Value;
                GraphicsUtils.Destroy(material);
            }

            // The map is emptied after the destroy loop, so a later Get builds new materials
            // instead of returning destroyed ones.
            m_Materials.Clear();
        }
    }
}
