/*
 * Static helpers reset or copy an object's local transform. Blit draws a source render texture
 * into a destination through every material pass, using a viewport-filling quad from DrawQuad.
 */
using UnityEngine;

public class OVRUtils
{
    public static void SetLocalTransformIdentity(ref GameObject gameObject)
    {
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localRotation = Quaternion.identity;
        gameObject.transform.localScale = Vector3.one;
    }

	public static void SetLocalTransform(ref GameObject gameObject, ref Transform xfrm)
	{
		// Takes xfrm's world position and rotation but its local scale, and writes them into the
		// local values.
		gameObject.transform.localPosition = xfrm.position;
		gameObject.transform.localRotation = xfrm.rotation;
		gameObject.transform.localScale =  xfrm.localScale;
	}

    public void Blit(RenderTexture source, RenderTexture dest, Material material, bool flip)
    {
        RenderTexture.active = dest;

        source.SetGlobalShaderProperty("_MainTex");
        
        GL.PushMatrix();
        // LoadOrtho maps 0 to 1 on both axes to the viewport, so DrawQuad's unit quad covers the
        // whole target.
        GL.LoadOrtho();

        for (int i = 0; i < material.passCount; i++)
        {
            material.SetPass(i);

            DrawQuad(flip);
        }
        GL.PopMatrix();
    }

    public void DrawQuad(bool flip)
    {
        GL.Begin(GL.QUADS);
        // With flip, v runs from 1 at the bottom to 0 at the top, so the image is drawn upside
        // down.
        if (flip)
        {
            GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, 1.0f); GL.Vertex3(1.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, 0.0f); GL.Vertex3(1.0f, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(0.0f, 1.0f, 0.1f);
		}
		else
		{
			GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(0.0f, 0.0f, 0.1f);
			GL.TexCoord2(1.0f, 0.0f); GL.Vertex3(1.0f, 0.0f, 0.1f);
			GL.TexCoord2(1.0f, 1.0f); GL.Vertex3(1.0f, 1.0f, 0.1f);
			GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(0.0f, 1.0f, 0.1f);
		}
        GL.End();
    }
}
