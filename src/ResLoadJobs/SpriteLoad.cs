/*
 * Two JobQueue jobs that poll AssetLoader for the result of an AsyncLoad. While nothing arrives as
 * a Texture, Update returns AsyncLoad; once it arrives, the job applies it and returns Done. One
 * copies the texture into a new sprite on a SpriteRenderer and, if set, an Image. The other
 * assigns it to a material property, and both can activate a GameObject at the end.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ResLoadJobs
{
    /// <summary>
    /// Loads a texture / sprite from asset bundles and sets it to the <see cref="Image"/>
    /// </summary>
    public class SpriteLoad : JobQueue.JobBase
    {
        /// <summary>
        /// image and enableGameObject may be null, but Update reads spriteRenderer.sprite.texture
        /// first, so the renderer must already hold a sprite.
        /// </summary>
        public AsyncLoad asyncLoad;
        public Image image;
        public SpriteRenderer spriteRenderer;
        public GameObject enableGameObject;

        public SpriteLoad(AsyncLoad asyncLoad, Image image, SpriteRenderer spriteRenderer, GameObject enableGameObject)
        {
            jobStep = JOB_STEP.FINISHING;
            debugText = "SpriteLoad";
            this.asyncLoad = asyncLoad;
            this.image = image;
            this.spriteRenderer = spriteRenderer;
            this.enableGameObject = enableGameObject;
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            // The filter mode is read before the sprite is replaced, so the new sprite keeps the
            // old sampling.
            Texture2D texture2d = spriteRenderer.sprite.texture;
            Texture t = AssetLoader.GetAsset(asyncLoad) as Texture;
            if (t != null)
            {
                spriteRenderer.sprite = Util.CreateSprite(
                     t.width,
                    t.height,
                    texture2d.filterMode);
                // Copies mip 0 of element 0 over the full size; Graphics.CopyTexture needs the
                // destination to match in size and format.
                Graphics.CopyTexture(t, 0, 0, 0, 0, t.width, t.height, spriteRenderer.sprite.texture, 0, 0, 0, 0);
            }
            else
            {
                // Nothing is changed while loading is pending, so the previous sprite stays
                // visible.
                return UPDATE_STATUS.AsyncLoad;
            }
            // The Image receives the new sprite and is resized to it.
            if (image != null)
            {
                image.sprite = spriteRenderer.sprite;
                image.SetNativeSize();
            }
            if (enableGameObject != null)
                enableGameObject.SetActive(true);
            return UPDATE_STATUS.Done;
        }
    }


    /// <summary>
    /// Loads a texture from asset bundles and sets it to the <see cref="Renderer.material"/>. <see cref="Renderer"/>
    /// </summary>
    public class LoadAndSetTexture : JobQueue.JobBase
    {
        public AsyncLoad asyncLoad;
        public Material targetMaterial;
        /// <summary>
        /// A shader property id as taken by Material.SetTexture(int, Texture), such as one from
        /// Shader.PropertyToID.
        /// </summary>
        public int textureNameId;
        public GameObject enableGameObject;

        public LoadAndSetTexture(
            AsyncLoad asyncLoad,
             Material targetMaterial,
             int textureNameId,
             GameObject enableGameObject)
        {
            jobStep = JOB_STEP.FINISHING;
            debugText = "LoadAndSetTexture";

            this.asyncLoad = asyncLoad;
            this.targetMaterial = targetMaterial;
            this.textureNameId = textureNameId;
            this.enableGameObject = enableGameObject;
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            Texture texture = AssetLoader.GetAsset(asyncLoad) as Texture;
            if (texture == null)
            {
                return UPDATE_STATUS.AsyncLoad;
            }

            // The step moves to LOADING only after the texture has arrived.
            jobStep = JOB_STEP.LOADING;

            targetMaterial.SetTexture(textureNameId, texture);
            if (enableGameObject != null)
                enableGameObject.SetActive(true);
            return UPDATE_STATUS.Done;
        }
    }
}
