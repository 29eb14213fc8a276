/*
 * Bundles two Curr_class values and one enum_oper into one value type, all private.
 */
namespace calculation
{
    struct Curr_Mem_oper_st
    {
        Curr_class Curr;
        Curr_class Mem;
        enum_oper oper;
    }
}
