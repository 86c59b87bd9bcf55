/*
 * Drives the player's first-person camera. init finds the child named "camera" and its motion-blur
 * effect. loop, which needLoop opts into, then does the following in order: it applies mouse look,
 * pins the camera's local x and y, eases its local z toward the distance for the current CamState,
 * turns blur on only while running, plays out any recoil shake, and steps the field of view toward
 * sniper or normal. shake, enterSnipperMode and quitSnipperMode only set fields that the next loop
 * reads, and cameraForwardCenterRay gives the screen-center ray other components aim with.
 */
using DefaultNamespace;
using gameScript.manager;
using Game.Script.Util;
using UnityEngine;
using RenteTec.extension;
using UnityStandardAssets.ImageEffects;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComCamera_Player : BaseEntityComponent
    {
        private CameraMotionBlur cameraMotionBlur;
        public float closeZ;
        public float moveSpeed;
        public float normalFOV;

        /// <summary>
        /// runZ, normalZ and closeZ are distances behind the player: distanceUpdate targets a local
        /// z equal to their negation, so normalZ 3 means z = -3.
        /// </summary>
        public float normalZ;

        public float rotateSpeedX;
        public float rotateSpeedY;
        public float runZ;
        /// <summary>
        /// Number of loop ticks a shake lasts; shakeTime2 counts down from it.
        /// </summary>
        private readonly int shakeTime = 5;
        private int shakeTime2;
        private float shakeX;
        private float shakeY;
        public float snipperFOV;
        private bool snipperMode;
        public CamState state;

        private Camera workCamera;

        public ComCamera_Player()
        {
        }

        protected new Player player => (Player) host;

        public Ray cameraForwardCenterRay => workCamera.ViewportPointToRay(new Vector2(0.5f, 0.5f));

        public override void init()
        {
            base.init();
            workCamera = player.transform.getChildByName("camera").GetComponent<Camera>();
            this.checkNull(workCamera, "camera");
            cameraMotionBlur = workCamera.getComponentEx<CameraMotionBlur>();
        }

        public override void loop()
        {
            updatePlayerRotation();
            // fixPosition runs each tick because the Space.Self translate in distanceUpdate
            // follows the camera's pitched axes and can shift local x and y; the next tick puts
            // them back to (1, 1.9).
            fixPosition();
            distanceUpdate();
            motionBlurUpdate();
            updateCameraShake();
            snipperModeUpdate();
        }

        /// <summary>
        /// Moves the FOV 2 degrees per tick toward snipperFOV or normalFOV and then clamps it into
        /// [snipperFOV, normalFOV], so the last step can't overshoot. For example, going from 60 to
        /// 30 takes 15 ticks, and with a target of 31 a step from 32 to 30 is clamped back to 31.
        /// </summary>
        private void snipperModeUpdate()
        {
            if (snipperMode)
            {
                if (workCamera.fieldOfView > snipperFOV)
                {
                    workCamera.fieldOfView -= 2;
                }
            }
            else
            {
                if (workCamera.fieldOfView < normalFOV)
                {
                    workCamera.fieldOfView += 2;
                }
            }

            workCamera.fieldOfView = Mathf.Clamp(workCamera.fieldOfView, snipperFOV, normalFOV);
        }

        public override bool needLoop()
        {
            return true;
        }

        private void fixPosition()
        {
            Vector3 localPosition = workCamera.transform.localPosition;
            workCamera.transform.localPosition = new Vector3(1, 1.9f, localPosition.z);
        }

        private void motionBlurUpdate()
        {
            if (state == CamState.RUN)
            {
                cameraMotionBlur.enabled = true;
            }
            else
            {
                cameraMotionBlur.enabled = false;
            }
        }

        /// <summary>
        /// The offset is the current z plus the target distance, so it is 0 at the target. States
        /// other than the three listed leave it at 0 and the camera does not move. The step is
        /// ZFValue(offset) times -moveSpeed times the absolute offset. moveSpeed therefore acts
        /// both as a dead zone and as the fraction of the gap covered per tick: with moveSpeed 0.1,
        /// a gap of 2 gives a step of magnitude 0.2, and movement stops once the gap is 0.1 or
        /// less.
        /// </summary>
        private void distanceUpdate()
        {
            float distance = 0;
            if (state == CamState.RUN)
            {
                distance = workCamera.transform.localPosition.z - -runZ;
            }
            else if (state == CamState.NORMAL)
            {
                distance = workCamera.transform.localPosition.z - -normalZ;
            }
            else if (state == CamState.CLOSE)
            {
                distance = workCamera.transform.localPosition.z - -closeZ;
            }

            int sign = MathUtil.ZFValue(distance);
            distance = System.Math.Abs(distance);
            if (distance > moveSpeed)
            {
                workCamera.transform.Translate(new Vector3(0, 0, sign * -moveSpeed * distance), Space.Self);
            }
        }

        /// <summary>
        /// Vertical mouse movement pitches only the camera, while horizontal movement yaws the
        /// whole player so the body turns with the view; both are scaled by the camSpeedMulti
        /// setting.
        /// </summary>
        private void updatePlayerRotation()
        {
            float mouseY = InputUtil.getMouseY() * gameManager.DataManager.camSpeedMulti;
            rotateY(mouseY);
            float mouseX = InputUtil.getMouseX() * gameManager.DataManager.camSpeedMulti;
            rotateX(mouseX);
        }

        /// <summary>
        /// Pitches first and undoes the step if the resulting x angle falls in 60–70 or 280–290
        /// degrees. This holds the view between about 290 (−70) and 60 degrees, as long as no
        /// single step is wider than 10 degrees. For example, from 58 a step of 5 lands on 63 and
        /// is reverted.
        /// </summary>
        public void rotateY(float mouseY)
        {
            workCamera.transform.Rotate(Vector3.left, mouseY * rotateSpeedY);
            float eulerAnglesX = workCamera.transform.eulerAngles.x;
            if (eulerAnglesX > 60 && eulerAnglesX < 70 || eulerAnglesX < 290 && eulerAnglesX > 280)
            {
                workCamera.transform.Rotate(Vector3.left, mouseY * -rotateSpeedY);
            }

            host.getTransformPlus().localRZ = 0;
        }

        private void rotateX(float mouseX)
        {
            player.transform.Rotate(Vector3.up, mouseX * rotateSpeedX);
        }

        /// <summary>
        /// Arms a shake lasting shakeTime ticks, with random offsets scaled by recoilForce; the
        /// vertical range is skewed toward positive values. For example, recoilForce 10 gives
        /// horizontal offsets in [-1, 1] and vertical offsets in [-1, 2]. The same offsets are
        /// applied on every tick of the shake, and calling again restarts it with new ones.
        /// </summary>
        public void shake(float recoilForce)
        {
            shakeTime2 = shakeTime;
            shakeX = Random.Range(-0.1f * recoilForce, 0.1f * recoilForce);
            shakeY = Random.Range(-0.1f * recoilForce, 0.2f * recoilForce);
        }

        private void updateCameraShake()
        {
            if (shakeTime2 > 0)
            {
                rotateY(shakeY);
                rotateX(shakeX);
                shakeTime2--;
            }
        }

        public void quitSnipperMode()
        {
            snipperMode = false;
        }

        public void enterSnipperMode()
        {
            snipperMode = true;
        }
    }
}
