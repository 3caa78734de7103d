namespace Drarevex
{
}
