/*
 * Lets an entity drive a car. startControl hides the entity's object, enables the car's user
 * control and audio, and attaches a newly created camera at a fixed offset behind and above the
 * car. While in control, pressing F calls stopControl, which disables control and audio, shows the
 * entity again and detaches the camera.
 */
using Asserts.scripts.gameScript.gameObject;
using UnityEngine;
using RenteTec.extension;
using UnityStandardAssets.Vehicles.Car;

namespace UnityEngine
{
    public class BaseCar : MonoBehaviour
    {
        private bool inControl;
        private BaseEntity host;
        private GameObject camera;

        public void startControl(BaseEntity host)
        {
            this.host = host;
            host.gameObject.SetActive(false);
            this.getComponentEx<CarUserControl>().enabled = true;
            this.getComponentEx<CarAudio>().enabled = true;
            camera = ResourceUtil.initPrefab(Path.OTHER + "camera");
            transform.addChild(camera.transform);
            camera.transform.localPosition = new Vector3(-0.07f, 2.08f, -4.88f);
            camera.transform.localEulerAngles = new Vector3(9.77f, 0, 0);
            inControl = true;
        }

        private void Update()
        {
            if (inControl)
            {
                if (Input.GetKeyDown(KeyCode.F))
                {
                    stopControl();
                }
            }
            
        }

        public void stopControl()
        {
            inControl = false;
            this.getComponentEx<CarUserControl>().enabled = false;
            this.getComponentEx<CarAudio>().enabled = false;
            host.gameObject.SetActive(true);
            // Each startControl call creates a new camera from the prefab and does not reuse this
            // one.
            transform.removeChild(camera.transform);
        }
    }
}
