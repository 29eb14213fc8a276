/*
 * Implements the state and arithmetic of a push-button calculator. calculate.action takes one key
 * name at a time and routes it to digit entry, a pending binary operator, equals, a one-operand
 * function or percent. Each Curr_class value holds a number twice (real_val and cal_val) plus its
 * display text, and its methods convert between these forms. While doing so they apply the
 * settings in the static calculate.constants: display length, fixed decimal places, rounding style
 * and a mode where entered digits are read as hundredths. action keeps the entry in Curr, the left
 * operand in Prev and the latest result in Rest, and compares each key with key_last to tell
 * chained operators, operator changes and repeated equals apart.
 */
using System;
using System.Windows.Forms;

namespace calculation
{
    /// <summary>
    /// Holds one calculator value: real_val is used for arithmetic, cal_val is a working copy used
    /// while rounding, and disp_val is the text shown.
    /// </summary>
    public class Curr_class
    {
        public double real_val = 0, cal_val = 0;
        public string disp_val = "";
        public void clear()
        {
            real_val = 0;
            cal_val = 0;
            disp_val = "";
        }
        
        public void setdisp_fr_real()
        {
            cal_val = real_val;
            // Values above 999999999999 or below -99999999990 are not formatted, and the display
            // shows the Infinity text instead; double infinities from division by zero land here
            // too.
            if (cal_val > 999999999999)
                disp_val = "Infinity";
            else if (cal_val < -99999999990)
                disp_val = "-Infinity";
            else
                disp_val = Convert.ToString(real_val);
        }
        public void setdisp_fr_cal()
        {
            if (cal_val > 999999999999)
                disp_val = "Infinity";
            else if (cal_val < -99999999990)
                disp_val = "-Infinity";
            else
            {
                disp_val = Convert.ToString(cal_val);
                
                int tmp1 = 0;
                int tmp2 = 0;
                int point = disp_val.IndexOf(".", 0);
                if (point != -1)
                    tmp2 = disp_val.Length - point - 1;
                // decimal_pnt 99 means no fixed decimal count; otherwise zeros are appended until
                // there are decimal_pnt fractional digits, stopping once the text reaches max_num
                // characters. With decimal_pnt 2, 3 becomes "3." then "3.00", and 1.5 becomes
                // "1.50".
                if (calculate.constants.decimal_pnt != 99)
                {
                    if (point == -1) disp_val += ".";
                    for (tmp1 = tmp2; tmp1 < calculate.constants.decimal_pnt; tmp1++)
                    {
                        if (disp_val.Length == calculate.constants.max_num) return;
                        disp_val += "0";
                    }
                }
            }
        }
        public void setreal_fr_disp()
        {
            try
            {
                // Any parse failure resets both numbers to 0 instead of throwing.
                real_val = Convert.ToDouble(disp_val);
                cal_val = Convert.ToDouble(disp_val);
            }
            catch
            {
                real_val = 0;
                cal_val = 0;
            }            
        }
        /// <summary>
        /// Truncates rather than rounds: the text is cut to max_num characters, or one more when it
        /// holds a point, then reparsed so real_val matches the display. With max_num 12,
        /// 3.14159265358979 becomes "3.14159265358". Exceptions are swallowed.
        /// </summary>
        public void rearrange()
        {
            try
            {
                setdisp_fr_real();
                int point = disp_val.IndexOf(".", 0);
                if (point == -1 && disp_val.Length > calculate.constants.max_num)
                    disp_val = disp_val.Substring(0, calculate.constants.max_num);
                else if (point != -1 && disp_val.Length >= calculate.constants.max_num)
                    disp_val = disp_val.Substring(0, calculate.constants.max_num+1);
                setreal_fr_disp();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rounds real_val through its text. It looks at the digit just past the kept decimals, may
        /// bump the value by one unit in the last kept place through add_up, and then cuts the
        /// text. Example, five_four with decimal_pnt 2: 2.346 has '6' after "2.34", so it becomes
        /// 2.356 and is cut to "2.35". The up style bumps on any nonzero digit, while no and down
        /// only cut. Nothing changes when decimal_pnt is 99, when add_2_pnt is set, or when there
        /// are already few enough digits.
        /// </summary>
        public void to_cal(int max_num,bool add_2_pnt,int decimal_pnt,enum_round_type round_type)
        {
            cal_val = real_val;
            string tmp = cal_val.ToString();
            int tmp1 = tmp.IndexOf(".",0);
            string add_text = "";
            if (tmp1 != -1)
            {
                if (decimal_pnt != 99 && !add_2_pnt)
                {
                    if ((tmp1+decimal_pnt+1)<tmp.Length)
                    {
                        switch (round_type)
                        {
                            case enum_round_type.no:
                                break;
                            case enum_round_type.up:
                                if (tmp[tmp1 + decimal_pnt + 1] > Convert.ToChar("0"))
                                {
                                    add_text = "add up";
                                    cal_val = add_up(cal_val, decimal_pnt);
                                }
                                break;
                            case enum_round_type.five_four:
                                if (tmp[tmp1 + decimal_pnt + 1] >= Convert.ToChar("5"))
                                {
                                    add_text = "add five_four";
                                    cal_val = add_up(cal_val, decimal_pnt);
                                }
                                break;
                            case enum_round_type.down:
                                break;                
                        }
                        tmp = cal_val.ToString();
                        // With decimal_pnt 0 the text keeps a trailing point, such as "2.", which
                        // still parses.
                        tmp = tmp.Substring(0, tmp.IndexOf(".",0) + decimal_pnt + 1);
                    }
                }
                else if (add_2_pnt)
                { 
                }
            }
            
            cal_val = Convert.ToDouble(tmp);            
            
            setdisp_fr_cal();
            real_val = cal_val;            
        }
        /// <summary>
        /// Adds one unit in the last kept place to the magnitude and then restores the sign, so
        /// negatives move away from zero: -2.346 at 2 places becomes -2.356. Only 0, 1, 2 and 4
        /// places add anything; for other counts the value is returned as is, and the later cut
        /// just truncates.
        /// </summary>
        private double add_up(double cal_val,int decimal_pnt)
        {
            double tmp = Math.Abs(cal_val);
            switch (decimal_pnt)
            {
                case 0:
                    tmp += 1;
                    break;
                case 1:
                    tmp += 0.1;
                    break;
                case 2:
                    tmp += 0.01;
                    break;
                case 4:
                    tmp += 0.0001;
                    break;
                default:
                    break;
            }
            return cal_val < 0 ? -tmp : tmp;
        }
        
        /// <summary>
        /// Applies the same limits as setdisp_fr_real, but formats the given value without touching
        /// real_val or cal_val.
        /// </summary>
        private void disp_from(double tmp_val)
        {
            if (tmp_val > 999999999999)
                disp_val = "Infinity";
            else if (tmp_val < -99999999990)
                disp_val = "-Infinity";
            else
                disp_val = Convert.ToString(tmp_val);
        }
        /// <summary>
        /// Cuts tmp_str to max_num characters, or max_num+1 when a point is found. The point test
        /// reads this object's disp_val, not tmp_str.
        /// </summary>
        public void cutlength(ref string tmp_str)
        {
            try
            {
                int point = disp_val.IndexOf(".", 0);
                if (point == -1 && tmp_str.Length > calculate.constants.max_num)
                    tmp_str = tmp_str.Substring(0, calculate.constants.max_num);
                else if (point != -1 && tmp_str.Length >= calculate.constants.max_num)
                    tmp_str = tmp_str.Substring(0, calculate.constants.max_num + 1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads a whole-number string as hundredths by inserting a point before the last two
        /// digits; text that already has a point is left unchanged. The sign is removed first and
        /// restored unless the result is "0.00". "1234" gives "12.34", "5" gives "0.05" ("0.0"
        /// taken from "0.00"), and "-7" gives "-0.07".
        /// </summary>
        public void shift2digit(ref string tmp_str)
        {
            int negative = tmp_str.IndexOf("-", 0);
            int point = tmp_str.IndexOf(".", 0);
            if (point != -1) return;
            
            if (negative != -1) tmp_str = tmp_str.Substring(1,tmp_str.Length-1);
            
            if (tmp_str.Length <= 2)
                tmp_str = "0.00".Substring(0, 4 - tmp_str.Length) + tmp_str;
            else
                tmp_str = tmp_str.Substring(0, tmp_str.Length - 2) + "." + tmp_str.Substring(tmp_str.Length - 2, 2);
      
            if (negative != -1 && tmp_str != "0.00")
                tmp_str = "-" + tmp_str;
        }
        /// <summary>
        /// Applies the display settings to formatted text. If the text has a point, fixed decimals
        /// are set and add_2_pnt is off, extra digits are rounded as in to_cal, but the bump goes
        /// to this.cal_val and the text is rebuilt from it, so cal_val must hold the number tmp_str
        /// shows; setdisp ensures this. Too few digits are padded with zeros instead. Text without
        /// a point gets a point and zeros ("3" becomes "3.00"), or goes through shift2digit in
        /// add_2_pnt mode.
        /// </summary>
        public void act_const(ref string tmp_str)
        {
            int point = tmp_str.IndexOf(".", 0);
            int negative = tmp_str.IndexOf("-", 0);
            if (point != -1)
            {
                if (calculate.constants.decimal_pnt != 99
                            && !calculate.constants.add_2_pnt)
                {
                    if ((point + calculate.constants.decimal_pnt + 1) < tmp_str.Length)
                    {
                        switch (calculate.constants.round_type)
                        {
                            case enum_round_type.no:
                                break;
                            case enum_round_type.up:
                                if (tmp_str[point + calculate.constants.decimal_pnt + 1] > Convert.ToChar("0"))
                                    cal_val = add_up(cal_val, calculate.constants.decimal_pnt);
                                break;
                            case enum_round_type.five_four:
                                if (tmp_str[point + calculate.constants.decimal_pnt + 1] >= Convert.ToChar("5"))
                                    cal_val = add_up(cal_val, calculate.constants.decimal_pnt);
                                break;
                            case enum_round_type.down:
                                break;
                        }
                        tmp_str = cal_val.ToString();
                        tmp_str = tmp_str.Substring(0, tmp_str.IndexOf(".", 0) + calculate.constants.decimal_pnt + 1);
                    }
                    else
                    {
                        // The fractional digits are counted in disp_val using the point position
                        // found in tmp_str; from setdisp both are still the same text here.
                        int num_of_dec;
                        if (point != -1) num_of_dec = disp_val.Length - point - 1;
                        else num_of_dec = 0;
                        if (calculate.constants.decimal_pnt != 99)
                        {
                            if (point == -1) tmp_str = tmp_str + ".";
                            for (int i = num_of_dec; i < calculate.constants.decimal_pnt; i++)
                            {
                                if (tmp_str.Length == calculate.constants.max_num) break;
                                tmp_str = tmp_str + "0";
                            }
                        }
                    }
                }
                else if (calculate.constants.add_2_pnt)
                {
                }
            }
            else
            { 
                if (!calculate.constants.add_2_pnt)
                { 
                    int num_of_dec;
                    if (point != -1) num_of_dec = disp_val.Length - point - 1;
                    else num_of_dec = 0;
                    if (calculate.constants.decimal_pnt != 99)
                    {
                        if (point == -1) tmp_str = tmp_str + ".";
                        for (int i = num_of_dec; i < calculate.constants.decimal_pnt; i++)
                        {
                            if (tmp_str.Length == calculate.constants.max_num) break;
                            tmp_str = tmp_str + "0";
                        }
                    }
               
                }
                else
                    shift2digit(ref tmp_str);
            }
        }
        /// <summary>
        /// Builds disp_val from real_val when from is "real", or from cal_val for any other text,
        /// after copying the source into the other field. The text then goes through act_const and
        /// cutlength. At the end both numbers go back to the unrounded source, so rounding changes
        /// only the display.
        /// </summary>
        public void setdisp(string from)
        {
            double tmp = 0;
            string tmp_str = "";
            if (from == "real")
            {
                tmp = real_val;
                cal_val = tmp;
            }
            else
            {
                tmp = cal_val;
                real_val = tmp;
            }
         
            disp_from(tmp);
            tmp_str = disp_val;
          
            act_const(ref tmp_str);
            cutlength(ref tmp_str);                      
            disp_val = tmp_str;

            real_val = tmp;
            // In add_2_pnt mode 1234 is shown as "12.34", so real_val is divided by 100 to match,
            // while cal_val keeps 1234.
            if (calculate.constants.add_2_pnt)
                real_val = real_val / 100;
            cal_val = tmp;
        }
    }
    public class calculate
    {        
        /// <summary>
        /// Curr is the entry, Prev the left operand and Rest the latest result; action can leave
        /// Prev and Rest referring to one object.
        /// </summary>
        public Curr_class Curr = new Curr_class();
        public Curr_class Prev = new Curr_class();        
        public Curr_class Rest = new Curr_class();
        public Curr_class Mem = new Curr_class();
        /// <summary>
        /// Backspace edits Disp's text rather than Curr's.
        /// </summary>
        public Curr_class Disp = new Curr_class();

        public Curr_class Tmp_Curr = new Curr_class();
               
        /// <summary>
        /// Name of the pending binary operator, or "none".
        /// </summary>
        public string oper="none";
        public string key = "";
        public string key_last = "";
        public bool redraw_disp_panel = true;

        public string pt_val = "";
        public string pt_oper_last = "";
        public bool pt_chg_oper = false;
        /// <summary>
        /// Set when a digit follows equals; the next equals then pairs the saved Tmp_Curr with the
        /// new number, and the next binary operator drops the pending one.
        /// </summary>
        public bool operand_after_equal=false;
        
        public Curr_class a_Curr = new Curr_class();
        public Curr_class a_Kept = new Curr_class();
        
        public string[] string_operand = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0","00", "." };
        public string[] string_oper = { "none", "plus", "minus", "multiply", "divide", "equal", "sqrt", "div1x","backsp","power2","percent" };

        /// <summary>
        /// Static, so every calculate and Curr_class shares these settings, and each new calculate
        /// resets them to the values below.
        /// </summary>
        public static constants_st constants;

        public calculate()
        {
            constants.max_num = 12;
            constants.add_2_pnt = false;
            // 99 means no fixed number of decimal places.
            constants.decimal_pnt = 99;
            constants.round_type = enum_round_type.five_four;
        }
        public bool is_operand(string key)
        {
            bool tmp = false;            
            foreach (string str in string_operand)
            {
                if (str.Equals(key))
                {
                    tmp = true;
                    break;
                }
            }
            return tmp;
        }
        public bool is_oper_normal(string key)
        {
            bool tmp = false;
            switch (key)
            { 
              case "plus":
              case "minus":
              case "multiply":
              case "divide":
                  tmp = true;
                  break;
              default:
                  break;
            } 
           return tmp;
        }
        public bool is_oper_equal(string key)
        {
            bool tmp = false;
            if (key.Equals("equal"))
                tmp = true;
            return tmp;       
        }
        public bool is_oper_special(string key)
        {
            bool tmp = false;
            switch (key)
            {
                case "sqrt":
                case "div1x":
                case "backsp":
                case "invert":
                case "power2":
                    tmp = true;
                    break;
                default:
                    break;
            } 
           return tmp;      
        }
        public bool is_oper_percent(string key)
        {
            bool tmp = false;
            if (key.Equals("percent"))
                tmp = true;
            return tmp;
        }
        /// <summary>
        /// True when the key differs from the last key and the last key was a binary operator or
        /// equals (for example "plus" then "minus"), or when a binary operator follows backspace.
        /// The same operator pressed twice is not a change.
        /// </summary>
        public bool is_chg_oper(string key, string key_last)
        {
            bool tmp = false;
            if (!key.Equals(key_last))
                if (is_oper_normal(key_last) || key_last == "equal")
                    tmp = true;
            if (is_oper_normal(key) && key_last == "backsp")
                tmp = true;

            return tmp;
        }
       
        /// <summary>
        /// The parameters Curr, Prev, oper, key_last and Rest hide the fields of the same names.
        /// The equals and percent branches read this.oper, and special_act reads the field Rest, so
        /// these agree only when the caller passes the fields themselves. Keys that are not
        /// recognised change only key_last.
        /// </summary>
        public void action(string key, ref Curr_class Curr, ref Curr_class Prev, ref string oper, ref string key_last ,ref Curr_class Rest)
        {
            // A digit replaces a zero with no point and is appended otherwise, so after "0." the
            // next digits extend the entry.
            if (is_operand(key))
            {
                if (key_last == "equal")
                {
                    operand_after_equal = true;

                    Tmp_Curr.real_val = Curr.real_val;
                    Tmp_Curr.disp_val = Curr.disp_val;
                    Tmp_Curr.cal_val = Curr.cal_val;
                    
                    Curr.disp_val = key;
                    Curr.setreal_fr_disp();
                }
                else if (Curr.real_val == 0 && Curr.disp_val.IndexOf(".", 0) == -1)
                    reset_value(ref Curr, key);
                else
                    append_value(ref Curr, key);    
            }
            else if (is_oper_normal(key))
            {
                // A digit typed after equals starts a fresh calculation, so the old operator is
                // dropped.
                if (operand_after_equal) oper = "none";
                operand_after_equal = false;
                if (oper.Equals("none"))
                {
                    Prev.real_val = Curr.real_val;
                    Rest.real_val = Prev.real_val;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    oper = key;
                }
                else if (!is_chg_oper(key, key_last))   //normal operator
                {
                    // Chained operator: "2 plus 3 plus" leaves 5 in Rest and Prev. Assigning Prev
                    // = Rest changes the caller's references, so afterwards a write to either
                    // object shows in both.
                    Prev = Rest;
                    Rest = take(Curr, Prev, oper);
                    Rest.rearrange();
                    oper = key;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    Prev = Rest;
                }
                else //set a new operator
                {    
                    // An operator right after another operator or after equals only replaces the
                    // pending one. "2 plus minus 3 equal" gives -1, and after equals the next
                    // operand combines with the result through Prev = Rest.
                    pt_chg_oper = true;

                    Prev = Rest;
                    Curr.real_val = 0;
                    Curr.setdisp_fr_real();
                    oper = key;
                }
            }
            else if (is_oper_equal(key))
            {
                // If nothing else changes Curr, "2 plus 3 equal" gives 5; then "4 equal" loads
                // Prev with Tmp_Curr's 3 and gives 3 plus 4 = 7.
                if (operand_after_equal)
                {
                    operand_after_equal = false;
                    Prev.real_val = Tmp_Curr.real_val;
                    Prev.disp_val = Tmp_Curr.disp_val;
                    Prev.cal_val = Tmp_Curr.cal_val;
                    Rest = take(Curr, Prev, this.oper);
                    Prev.real_val = Rest.real_val;
                    Rest.setdisp("real");
                }
                else if (!is_oper_normal(key_last))
                {
                    // Prev takes the result, so equals again repeats the last operand: "2 plus 3
                    // equal equal" gives 5, then 8.
                    Rest = take(Curr, Prev, this.oper);
                    Prev.real_val = Rest.real_val;
                    Rest.setdisp("real");
                }
                else
                {
                    // Equals right after an operator, as in "2 plus equal", shows the left operand
                    // unchanged.
                    Rest.real_val = Prev.real_val;
                    Rest.setdisp("real");
                                        
                }
                
            }
            else if (is_oper_special(key))
                Curr = special_act(Curr, key);
            else if (is_oper_percent(key))            
                if (is_oper_normal(this.oper))
                {
                    // Acts only with a pending binary operator: the entry is divided by 100 in
                    // place and the result recomputed, so "200 plus 10 percent" gives 200.1.
                    Curr = percent_act(Curr, key);
                    Curr.setdisp_fr_real();
                    Rest = take(Curr, Prev, this.oper);
                    Rest.rearrange();
                }

            key_last = key;
        }

        /// <summary>
        /// Returns a new object with only real_val set to Prev oper Curr; an operator name not
        /// listed gives 0. Double division by zero does not throw and yields infinity or NaN.
        /// </summary>
        public Curr_class take(Curr_class Curr,Curr_class Prev,string  oper)
        {
            Curr_class Rest=new Curr_class();
            try
            {
                switch (oper)
                {
                    case "plus":
                        Rest.real_val = Prev.real_val + Curr.real_val;
                        break;
                    case "minus":
                        Rest.real_val = Prev.real_val - Curr.real_val;
                        break;
                    case "multiply":                    
                        Rest.real_val = Prev.real_val * Curr.real_val;
                        break;
                    case "divide":
                        Rest.real_val = Prev.real_val / Curr.real_val;
                        break;
                    case "none":
                        Rest.real_val = Curr.real_val;
                        break;                  
                }
            }
            catch
            { MessageBox.Show("catch"); }
            return Rest;
        }

        /// <summary>
        /// "00" becomes a single 0, and "." becomes "0.", which parses to 0 but keeps the point so
        /// the next digit is appended.
        /// </summary>
        private void reset_value(ref Curr_class Curr, string key)
        {
            try
            {
                if (key.Equals("00"))
                    key = "0";
                if (key.Equals("."))
                    key = "0.";
                Curr.disp_val = key;
                Curr.setreal_fr_disp();
            }
            catch
            {
            }
        }
        /// <summary>
        /// The point does not count as a digit: a 12-character text with a point still accepts
        /// input when max_num is 12, while 12 whole digits do not.
        /// </summary>
        private void append_value(ref Curr_class Curr, string key)
        {
            try
            {
                if (Curr.disp_val.Length < constants.max_num || (Curr.disp_val.Length == constants.max_num && Curr.disp_val.IndexOf(".", 0) != -1))
                {
                    Curr.disp_val += key;
                    Curr.setreal_fr_disp();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Changes and returns the object passed in, not a copy. Each function computes, formats,
        /// cuts with cutlength and reparses, so real_val equals the shortened display.
        /// </summary>
        private Curr_class special_act(Curr_class Curr, string key)
        {
            Curr_class tmp = Curr;
            string str="";
            try
            {

                switch (key)
                {
                    case "sqrt":
                        tmp.real_val = Math.Sqrt(Curr.real_val);
                        tmp.setdisp_fr_real();
                        tmp.cutlength(ref tmp.disp_val);
                        tmp.setreal_fr_disp();
                        break;
                    case "div1x":
                        tmp.real_val = 1 / Curr.real_val;
                        tmp.setdisp_fr_real();
                        tmp.cutlength(ref tmp.disp_val);
                        tmp.setreal_fr_disp();
                        break;
                    case "backsp":
                        // A single digit, with or without a minus sign, becomes "0" ("-5" gives
                        // "0", "123" gives "12"); the result is also written into the field Rest.
                        str = Disp.disp_val;
                        if (str.TrimStart('-').Length <= 1)
                            str = "0";
                        else
                            str = str.Substring(0, str.Length - 1);

                        tmp.real_val = Convert.ToDouble(str);
                        tmp.disp_val = str;
                        Rest.real_val = tmp.real_val;
                        Rest.disp_val = tmp.disp_val;
                        break;
                    case "invert":
                        tmp.real_val = -Curr.real_val;
                        tmp.setdisp_fr_real();
                        tmp.cutlength(ref tmp.disp_val);
                        tmp.setreal_fr_disp();
                        break;
                    case "power2":
                        tmp.real_val = Math.Pow(Curr.real_val, 2);
                        tmp.setdisp_fr_real();
                        tmp.cutlength(ref tmp.disp_val);
                        tmp.setreal_fr_disp();
                        break;
                    default: break;
                }
            }
            catch
            {
            }
            return tmp;
        }

        private Curr_class percent_act(Curr_class Curr, string key)
        {
            Curr_class tmp = Curr;
            tmp.real_val = Curr.real_val / 100;
            return tmp;
        }

        /// <summary>
        /// Choosing fixed decimals turns off add_2_pnt, since act_const applies fixed decimals only
        /// when that mode is off.
        /// </summary>
        public void set_const_decimal_pnt(int decimal_pnt)
        {
            constants.decimal_pnt = decimal_pnt;
            set_const_add_2_pnt(false);    
        }
        public void set_const_add_2_pnt(bool add_2_pnt)
        {
            constants.add_2_pnt = add_2_pnt;
        }
        public void set_const_round_type(enum_round_type round_type)
        {
            constants.round_type = round_type;
        }
        
        /// <summary>
        /// decimal_pnt is the fixed number of decimal places (99 for none), add_2_pnt reads entered
        /// digits as hundredths, round_type selects how extra digits are treated, and max_num caps
        /// the displayed characters.
        /// </summary>
        public struct constants_st
        {
            public int decimal_pnt;
            public bool add_2_pnt;
            public enum_round_type round_type;
            public int max_num;
        }
        
        public class history
        {
            Curr_Mem_oper_st[] member = new Curr_Mem_oper_st[100];
        }
    }
}
