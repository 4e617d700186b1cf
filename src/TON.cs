/// <summary>
/// Implements an on-delay timer. Each __TON call compares IN with its value on the previous call.
/// Once IN has stayed true for PT units of Main.__timer, Q becomes true and ET holds at PT. Any
/// change of IN restarts timing and clears Q and ET. __coldstart zeroes every field.
/// </summary>
public class TON
{
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    public  bool IN ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    public  int PT ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    public  bool Q ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    public  int ET ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    int TSTART ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    int ETTIME ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    bool LASTIN ;
    [__FieldAttribute(FieldType.Variable, 0, 0, 0, false)]
    int TICKS ;
    // Constants
    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static  bool __CONST_BOOL_0 ;
    [__FieldAttribute(FieldType.Constant, 1, 0, 0, false)]
    public static  bool __CONST_BOOL_1 ;
    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static  int __CONST_TIME_0 ;
    
    /// <summary>
    /// The constants are static, so every new instance reassigns values shared by all instances.
    /// </summary>
    public TON ()
    {
        __CONST_BOOL_0 = false;
        __CONST_BOOL_1 = true;
        __CONST_TIME_0 = 0;
    }
    
    public void __coldstart (){
        IN  = __CONST_BOOL_0;
        PT  = __CONST_TIME_0;
        Q  = __CONST_BOOL_0;
        ET  = __CONST_TIME_0;
        TSTART  = __CONST_TIME_0;
        ETTIME  = __CONST_TIME_0;
        LASTIN  = __CONST_BOOL_0;
        TICKS  = __CONST_TIME_0;
    }
    
    public void __TON (){
        if (IN!= LASTIN) {
            LASTIN = IN;
            if (IN == __CONST_BOOL_1) {
                TSTART = Main.__timer;
            }
            else {
                TSTART = __CONST_TIME_0;
            }
            // Q is cleared even on a rising edge, so Q can turn true only on a later call.
            Q = __CONST_BOOL_0;
            ET = __CONST_TIME_0;
        }
        else {
            // Once Q is true, timing stops and ET stays at PT until IN changes.
            if (IN != __CONST_BOOL_0 && Q != __CONST_BOOL_1) {
                TICKS = Main.__timer;
                // Example: TSTART 100, timer 350 and PT 200 give ETTIME 250, which is not below
                // PT, so Q turns true and ET is 200.
                ETTIME = TICKS- TSTART;
                if (ETTIME < PT) {
                    ET = ETTIME;
                }
                else {
                    Q = __CONST_BOOL_1;
                    ET = PT;
                }
            }
        }
    }
}
