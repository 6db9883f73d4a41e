// Stand-in for NGUI: UITexture, a widget showing a texture through a material.
using UnityEngine;

public class UITexture : UIWidget
{
    [SerializeField] private Material mMaterial;

    public Material material
    {
        get { return mMaterial; }
        set { mMaterial = value; }
    }

    /// <summary>The material's texture; setting one without a material makes a plain material.</summary>
    public Texture mainTexture
    {
        get { return mMaterial == null ? null : mMaterial.mainTexture; }
        set
        {
            if (mMaterial == null)
            {
                mMaterial = new Material(Shader.Find("Unlit/Texture"));
            }
            mMaterial.mainTexture = value;
        }
    }
}
