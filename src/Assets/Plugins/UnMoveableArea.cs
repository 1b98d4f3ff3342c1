/*
 * Defines a rectangular region in world X and Y around a scene object and tests points against it.
 * InitUnMoveableRect takes a snapshot of the region into a new UnMoveRect, stores it in
 * UnMoveableRect and returns it. The region comes from the object's position plus the CenterX and
 * CenterY offsets, with Width and Height as its size. Contains then checks points against that
 * snapshot, and OnDrawGizmos draws the same rectangle in the editor.
 */
using UnityEngine;

namespace Assets.Plugins
{
    public class UnMoveRect
    {
        public float MinX;
        public float MaxX;
        public float MinY;
        public float MaxY;
        public UnMoveRect()
        {

        }

        /// <summary>
        /// Bounds are inclusive and Z is ignored, so a point lying exactly on an edge counts as
        /// inside.
        /// </summary>
        public bool Contains(Vector2 pos)
        {
            return pos.x <= MaxX
                && pos.x >= MinX
                && pos.y <= MaxY
                && pos.y >= MinY;
        }
    }

    public class UnMoveableArea : MonoBehaviour
    {
        public UnMoveRect UnMoveableRect;

        //中心点偏移量
        public float CenterX = 1;
        [SerializeField]
        [SetProperty("CenterY")]
        private float _centerY = 1;
        public float CenterY
        {
            get
            {
                return _centerY;
            }
            set
            {
                _centerY = value;
            }
        }

        //宽高
        public float Width = 1;
        public float Height = 1;
        void Start()
        {
        }

        /// <summary>
        /// The result is a snapshot, so moving the object later does not move the rect until this
        /// runs again. Position (2,3) with offsets 1 and 1, width 4 and height 2 gives X from 1 to
        /// 5 and Y from 3 to 5.
        /// </summary>
        public UnMoveRect InitUnMoveableRect()
        {
            UnMoveableRect = new UnMoveRect();
            Vector3 pos = this.transform.position;
            pos.x += CenterX;
            pos.y += CenterY;

            UnMoveableRect.MinX = pos.x - Width / 2;
            UnMoveableRect.MaxX = pos.x + Width / 2;

            UnMoveableRect.MinY = pos.y - Height / 2;
            UnMoveableRect.MaxY = pos.y + Height / 2;

            return UnMoveableRect;
        }

        void OnDrawGizmos()
        {

            //左下角
            Gizmos.color = Color.green;
            Vector3 leftBottom = this.transform.position;
            leftBottom.x += CenterX - this.Width / 2;
            leftBottom.y += CenterY - this.Height / 2;

            //左上角
            Vector3 leftTop = leftBottom;
            leftTop.y += this.Height;

            //右上角
            Vector3 rightTop = leftTop;
            rightTop.x += this.Width;

            //右下角
            Vector3 rightBottom = rightTop;
            rightBottom.y -= this.Height;


            Gizmos.DrawLine(leftBottom, leftTop);
            Gizmos.DrawLine(leftTop, rightTop);
            Gizmos.DrawLine(rightTop, rightBottom);
            Gizmos.DrawLine(rightBottom, leftBottom);

        }


    }

}
