/*
 * Holds one private string field inside a public value type.
 */
namespace displayer
{
    public struct button_mem_arr_st
    {
        private string button;
    }
}
