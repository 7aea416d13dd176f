/*
 * Moves this object's local position in response to gyroscope attitude. Each frame it compares the
 * x and y attitude components with the previous frame's, and the relative size of the two changes
 * decides whether the object slides along local x or local y. Movement is scaled from the attitude
 * change, clamped to a range and eased with Lerp. Start overwrites every Inspector value and
 * enables the gyroscope, so tuning has to be done in code.
 */
using UnityEngine;

//重力感应
public class Gravity : MonoBehaviour {
    public bool isReverseX;
    public bool isReverseY;
    //Y轴
    public float maxX;
    public float minX;
    //Z轴
    public float maxY;
    public float minY;
    //感应范围
    public float range;
    /// <summary>
    /// Divisor that turns an attitude change into a position change, giving (max - min) / section
    /// position units per attitude unit.
    /// </summary>
    public float section;

    private Vector3 lastAttitude;
    private Vector3 attitude;
    private float meanX;
    private float meanY;
    public float speed;

    void Start () {
        maxX = 120f;
        minX = -120f;
        maxY = 0.1f;
        minY = -0.1f;
        // Attitude changes smaller than range (0.005) are ignored, so sensor jitter does not move
        // the object.
        range = 0.005f;
        section = 0.09f;
        speed = 2f;
        lastAttitude = Vector3.zero;
        Input.gyro.enabled = true;
    }

    // Update is called once per frame
    void Update () {
        GravityMove();
    }



    public void GravityMove(){
        //如果物体不存在
        if (transform == null)  return;

        //得到的值比较小.需要加以放大
        attitude = new Vector3(Input.gyro.attitude.x, Input.gyro.attitude.y, 0);
        // Quaternion components of a unit attitude already lie within [-1, 1], so this clamp only
        // guards the bounds.
        attitude.x = Tool(attitude.x, 1, -1);
        attitude.y = Tool(attitude.y, 1f, -1f);
        float _x = transform.localPosition.x;
        float _y = transform.localPosition.y ;

        // The sign of the y attitude selects the rule set. When y is negative, a y change drives x
        // movement and an x change drives y movement. Otherwise an x change drives x and a y
        // change drives y. In each set, one axis needs only to exceed the other, while the second
        // must exceed twice the other.
        if (attitude.y < 0)
        {
            //Z轴的感应
            if (System.Math.Abs(lastAttitude.y - attitude.y) >= range && System.Math.Abs(lastAttitude.x - attitude.x) < System.Math.Abs(lastAttitude.y - attitude.y))
            {
                float _pointTransfer = attitude.y - lastAttitude.y;
                // With the defaults, meanX = 240 / 0.09 ≈ 2666.7. An attitude change of 0.01
                // therefore adds about 26.7, and the target is clamped to [-120, 120].
                meanX = (float)(maxX - minX) / section;
                float transferX = _pointTransfer * meanX;
                _x = Tool(transform.localPosition.x + transferX, maxX, minX);
                // The target's y is 0, so moving along x also eases y back toward 0. At 60 fps
                // with speed 2, each frame covers about 3% of the gap.
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(_x, 0, transform.localPosition.z), Time.deltaTime * speed);
            }

            //X轴的感应
            if (System.Math.Abs(lastAttitude.x - attitude.x) >= range && System.Math.Abs(lastAttitude.x - attitude.x) > 2f * System.Math.Abs(lastAttitude.y - attitude.y))
            {
                float _pointTransfer = attitude.x - lastAttitude.x;
                // With the defaults, meanY = 0.2 / 0.09 ≈ 2.22. A 0.01 change moves y by about
                // 0.022, clamped to ±0.1.
                meanY = (float)(maxY - minY) / section;
                float transferY = _pointTransfer * meanY;
                _y = Tool(transform.localPosition.y + transferY, maxY, minY);
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0, _y, transform.localPosition.z), Time.deltaTime * speed);
            }
            // The previous attitude is updated every frame, even when no threshold was met, so
            // changes are measured frame to frame and never accumulate.
            lastAttitude = attitude;
        }
        else
        {
            //X轴的感应
            if (System.Math.Abs(lastAttitude.x - attitude.x) >= range && System.Math.Abs(lastAttitude.x - attitude.x) > System.Math.Abs(lastAttitude.y - attitude.y))
            {
                float _pointTransfer = attitude.x - lastAttitude.x;
                meanX = (float)(maxX - minX) / section;
                float transferX = _pointTransfer * meanX;
                _x = Tool(transform.localPosition.x + transferX, maxX, minX); ;
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(_x, 0, transform.localPosition.z), Time.deltaTime * speed);
            }

            //Z轴的感应
            if (System.Math.Abs(lastAttitude.y - attitude.y) >= range && System.Math.Abs(lastAttitude.x - attitude.x) * 2 < System.Math.Abs(lastAttitude.y - attitude.y))
            {

                float _pointTransfer = attitude.y - lastAttitude.y;
                meanY = (float)(maxY - minY) / section;
                float transferY = _pointTransfer * meanY;
                _y = Tool(transform.localPosition.y + transferY, maxY, minY);
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0, _y, transform.localPosition.z), Time.deltaTime * speed);
            }

            lastAttitude = attitude;
        }
    }

    void LateUpdate()
    {
    }

    /// <summary>
    /// 计算值
    /// </summary>
    /// <param name="origin">原始值</param>
    /// <param name="max">对应值1</param>
    /// <param name="min">对应值2</param>
    /// <returns></returns>
    float Tool(float origin, float max, float min)
    {
        // Clamps origin into [min, max]. If max were below min, the max test runs first and wins.
        float _value = origin;
        if (_value >= max)
        {
            _value = max;
        }
        else if (_value <= min)
        {
            _value = min;
        }
        return _value;
    }

    /// <summary>
    /// 计算当前参数t下的Bezier曲线点位置
    /// </summary>
    /// <param name="t">参数</param>
    /// <param name="p0">控制点1</param>
    /// <param name="p1">控制点2</param>
    /// <param name="p2">控制点3</param>
    /// <param name="p3">控制点4</param>
    /// <returns></returns>
    private Vector3 CalculateCubicBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        //t^3(x3-3x2+3x1-x0)+t^2(3x2-6x1+3x0)+t(3x1-3x0)+x0
        float u = 1f - t;
        // Bernstein form of the cubic curve: t = 0 yields p0 and t = 1 yields p3.
        float tt = t * t;
        float uu = u * u;
        float uuu = uu * u;
        float ttt = tt * t;

        Vector3 point = uuu * p0;
        point += 3 * uu * t * p1;
        point += 3 * u * tt * p2;
        point += ttt * p3;

        return point;
    }


}
