using UnityEngine;

namespace SystemTools
{
    public delegate void VoidCallBack();
    public delegate void Vector3CallBack(Vector3 pos);
    public delegate void BoolCallBack(bool value);
}
