/*
 * Picks an axis drawer for the coordinate type and binds it to the given Graphics object.
 */
namespace Drarevex
{
    internal class DrawerFactory
    {
        private IDrawer Drawer;

        public IDrawer GetGraphInstance(CoordinateType coorcinateType, System.Drawing.Graphics graphic)
        {
            switch (coorcinateType)
            {
                case CoordinateType.Coordinate:
                    Drawer = new AxisDrawer(graphic);
                    break;
                case CoordinateType.Coordinate3D:
                    Drawer = new Axis3dDrawer(graphic);
                    break;
                case CoordinateType.UnCoordinate:
                    Drawer = new UnAxisDrawer(graphic);
                    break;
            }

            // An unlisted type leaves the field as the previous call set it, which is null before
            // any call.
            return Drawer;
        }
    }
}
