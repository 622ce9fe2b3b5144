/*
 * Declares the algorithm choices and frame states that SortDrawer switches on.
 */
namespace Sortiranje
{
    enum sort_type { INSERTION, SELECTION, BUBBLE, QUICK, MERGE, HEAP };
    enum st_states { EMPTY, INPUT, DRAW1, END };
}
