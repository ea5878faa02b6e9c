/*
 * Evaluates arithmetic text built from numbers, +, -, *, / and parentheses, and searches for the
 * value of one named parameter that brings an expression to a target result. ConvertExprBack turns
 * the text into postfix tokens and evaluates each parenthesized group separately through
 * Calc_Internal. Calc_Internal then reduces those tokens with decimal arithmetic and reports
 * failures as NaN. DoExpressionSubPar substitutes trial values with ReplaceParToValue and walks
 * with getClosestValue at a coarse step. It then repeats the walk around the best value with steps
 * ten times smaller. DoOtherExpressionSubPar passes the same inputs to a native library function
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace BaseLib
{
    public class ZDMathExpr
    {
        //表达式计算
        private Random m_Random;
        /// <summary>
        /// Native function in CalNet.dll, called with the stdcall convention;
        /// DoOtherExpressionSubPar returns its int result as a double.
        /// </summary>
        [DllImport("CalNet.dll", EntryPoint = "CalParamValue", CallingConvention = CallingConvention.StdCall)]
        private static extern int CalParamValue(string expr, decimal exprResult, string parName, decimal parValue, decimal conDot,decimal ResultDot);

        public ZDMathExpr()
        {
        }

        /// <summary>
        /// 计算数学表达式
        /// </summary>
        /// <param name="expr">数学表达式</param>
        /// <returns>计算出的结果</returns>
        public double DoExpression(string expr)
        {
            try
            {
                // Spaces must go first, because the tokenizer classes any unrecognised character,
                // a space included, as a function and gives NaN. It also decides whether a + or -
                // is a sign by looking at the character just before it.
                string newExpr = expr.Trim().Replace(" ", "");
                return Calc_Internal(newExpr);
            }
            catch (Exception)
            {
                // A null expr fails at Trim and comes back here as NaN.
                return double.NaN;
            }
        }

        /// <summary>
        /// Substitutes one parameter value into expr and evaluates the result; exceptions are
        /// logged and give NaN.
        /// </summary>
        private double calResult(string expr, string parName,decimal parValue)
        {
            try
            {
                string newExpr = ReplaceParToValue(expr, parName, parValue.ToString());
                return Calc_Internal(newExpr);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
                return double.NaN;
            }
        }

        /// <summary>
        /// Walks from beginValue in steps of step while the gap to exprResult shrinks. It reports
        /// the best value in endValue and its gap (exprResult minus result) in endChaZhi. endValue
        /// becomes decimal.MinValue when an evaluation gives NaN, or when the first pass is still
        /// closing in after 100000 steps, as an expression that only nears the target does. On an
        /// exception the error is logged and both outputs keep what was last assigned.
        /// </summary>
        public void getClosestValue(string expr, decimal exprResult, string parName, decimal beginValue, decimal step, decimal beginChaZhi, ref decimal endValue, ref decimal endChaZhi,bool calFanXiang = true,bool isFirstCal= true)
        {
            try
            {
                // parValue is the value being tried and lastParValue the one before it. chaZhi and
                // lastChaZhi are their gaps, exprResult minus the expression's value, so their
                // signs tell which side of the target each value lies on.
                decimal parValue = beginValue;
                decimal lastParValue = beginValue;
                decimal chaZhi = beginChaZhi;
                decimal lastChaZhi = beginChaZhi;
                string newExpr = "";
                double result = double.NaN;
                int stepCount = 0;

                do
                {
                    lastParValue = parValue;
                    parValue = parValue + step;
                    // A negative trial value is spliced in as text. For example, -0.5 in 3-x gives
                    // 3--0.5, and there the second '-' follows an operator and is read as the
                    // number's sign.
                    newExpr = ReplaceParToValue(expr, parName, parValue.ToString());
                    result = Calc_Internal(newExpr);
                    if (Double.IsNaN(result))
                    {
                        // NaN here means the substituted text could not be evaluated; endChaZhi is
                        // left as it was.
                        endValue = decimal.MinValue;
                        return;
                    }
                    lastChaZhi = chaZhi;
                    chaZhi = exprResult - (decimal)result;

                    if (chaZhi == 0)
                    {
                        endValue = parValue;
                        endChaZhi = chaZhi;
                        return;
                    }

                    // A sign change means the target lies between the last two values, and the one
                    // with the smaller gap wins. For 2*x with target 7.4, stepping 1 from 1 gives
                    // gaps 5.4, 3.4, 1.4, then -0.6 at x=4, so 4 is reported with gap -0.6.
                    if ((lastChaZhi < 0 && chaZhi > 0) || (lastChaZhi > 0 && chaZhi < 0))
                    {
                        if (Math.Abs(chaZhi) < Math.Abs(lastChaZhi))
                        {
                            endValue = parValue;
                            endChaZhi = chaZhi;
                            return;
                        }
                        else if (Math.Abs(chaZhi) > Math.Abs(lastChaZhi))
                        {
                            endValue = lastParValue;
                            endChaZhi = lastChaZhi;
                            return;
                        }
                        else if (Math.Abs(chaZhi) == Math.Abs(lastChaZhi))
                        {
                            // Equal gaps on both sides put the target midway, so the midpoint is
                            // evaluated and reported with its own gap. For 2*x with target 7, the
                            // gaps at 3 and 4 are 1 and -1, and 3.5 gives gap 0.
                            endValue = lastParValue + step / 2;
                            newExpr = ReplaceParToValue(expr, parName, endValue.ToString());
                            result = Calc_Internal(newExpr);
                            if (Double.IsNaN(result))
                            {
                                endValue = decimal.MinValue;
                                return;
                            }
                            chaZhi = exprResult - (decimal)result;
                            endChaZhi = chaZhi;
                            return;
                        }
                    }
                    else
                    {
                        // Same sign and a growing gap means the previous value was the closest. If
                        // that is still the start, the first step went the wrong way, so execution
                        // falls through to the break and the reverse pass below. An unchanged gap
                        // matches neither branch here and also ends the walk.
                        if (Math.Abs(chaZhi) > Math.Abs(lastChaZhi))
                        {
                            endValue = lastParValue;
                            endChaZhi = lastChaZhi;
                            if (endValue != beginValue)
                                return;
                        }
                        else if (isFirstCal == false && Math.Abs(chaZhi) < Math.Abs(lastChaZhi))
                        {
                            endValue = parValue;
                            endChaZhi = chaZhi;
                            continue;
                        }
                    }

                    // Both passes keep walking while the gap shrinks; refinement passes
                    // (isFirstCal false) record each closer value as they go. The first pass
                    // gives up with no value found after 100000 steps.
                    if (isFirstCal == true && Math.Abs(chaZhi) < Math.Abs(lastChaZhi))
                    {
                        if (++stepCount < 100000)
                            continue;
                        endValue = decimal.MinValue;
                        return;
                    }
                    else
                        break;
                }
                while (true);

                // Reached only through break. When the walk stopped after its first step, the
                // opposite direction is tried once; the reverse call gets -step and calFanXiang
                // false, so it cannot turn back again. If that direction also moves away at once,
                // the outputs end as the start value and its gap.
                if (lastParValue == beginValue && calFanXiang == true)
                {
                    getClosestValue(expr, exprResult, parName, beginValue, -step, beginChaZhi, ref endValue, ref endChaZhi, false, isFirstCal);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Hands the whole search to the native CalParamValue and returns its integer result as a
        /// double. Any exception is rethrown as a plain Exception carrying only the original
        /// message.
        /// </summary>
        public double DoOtherExpressionSubPar(string expr, decimal exprResult, string parName, decimal parValue, decimal conDot,decimal ResultDot)
        {
            double result = 0;
            try
            {        
                result = CalParamValue(expr, exprResult, parName, parValue, conDot,ResultDot);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 计算数学表达式-带有变量代入值
        /// </summary>
        /// <param name="expr">带有变量的数学表达式</param>
        /// <param name="exprResult">带有变量的数学表达式的计算结果</param>
        /// <param name="parName">代替的参数名称</param>
        /// <param name="parValue">参数的初始值</param>
        /// <param name="conDot">参数的小数位数</param>
        /// <param name="ResultDot">返回值的小数位数</param>
        /// <returns>代替后返回值</returns>
        public double DoExpressionSubPar(string expr, decimal exprResult, string parName,decimal parValue,decimal conDot,decimal ResultDot)
        {
            try
            {
                // A starting value of zero, or a null or empty name, gives NaN before any
                // evaluation.
                if (parValue == 0 || string.IsNullOrEmpty(parName))
                    return double.NaN;

                // The expression and the name are both lower-cased and stripped of spaces, so the
                // name matches regardless of case.
                string expression = expr.ToLower().Trim().Replace(" ", string.Empty);
                parName = parName.ToLower().Trim().Replace(" ", string.Empty);

                decimal precisionChuanTou = ResultDot;

                // The start value is tried first: NaN means the expression itself cannot be
                // evaluated, and an exact hit is returned with no search.
                string newExpr = ReplaceParToValue(expression, parName, parValue.ToString());
                double firstResult = Calc_Internal(newExpr);

                // Writes the substituted text, its value and the target to the console, joined by
                // '='.
                Console.WriteLine(newExpr+"="+firstResult+"="+exprResult);
                if (Double.IsNaN(firstResult))
                    return firstResult;

                decimal chaZhi = exprResult - (decimal)firstResult;
                if (chaZhi == 0)
                    return (double)parValue;

                decimal endValue = decimal.MinValue;
                decimal endChaZhi = decimal.MinValue;
                // conDot is used directly as the first step size, so 0.5 walks in halves. A zero
                // step would never move, so it is replaced by 1.
                decimal step = conDot;

                if (step == 0)
                    step = 1;
                   
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Start();
                // endValue starts at decimal.MinValue, so a pass that never assigns it is reported
                // as NaN below, as are the NaN and step-limit cases.
                getClosestValue(expression, exprResult, parName, parValue, step, chaZhi, ref endValue, ref endChaZhi, true, true);
                timer.Stop();
                TimeSpan ts = timer.Elapsed;

                if (endValue == decimal.MinValue)
                    return double.NaN;

                // Each refinement round divides the step by ten and searches around the last best
                // value, e.g. steps 1, 0.1, 0.01. A further round runs only while the best value
                // moved, the gap is not zero, and the gap changed from the previous round.
                int subCnt = 0;
                // Example: for 2*x with target 7.4, the coarse pass gives 4 with gap -0.6. At step
                // 0.1 the walk from 4 first moves away to 4.1, reverses, records 3.9 and 3.8, and
                // reaches 3.7 with gap 0, which ends the rounds.
                if (endChaZhi != 0)
                    do
                    {
                        step = step / 10;
                        // parValue and chaZhi keep the previous round's result, so the loop
                        // condition can tell whether this round changed anything.
                        parValue = endValue;
                        chaZhi = endChaZhi;
                        getClosestValue(expression, exprResult, parName, parValue, step, chaZhi, ref endValue, ref endChaZhi, true, false);

                        if (endValue == decimal.MinValue)
                            return double.NaN;

                        subCnt++;
                    }
                    while (endValue != parValue && endChaZhi != 0 && chaZhi != endChaZhi);
                
                return (double)endValue;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a null expr failing at ToLower, give NaN.
                return double.NaN;
            }

        }

        /// <summary>
        /// 替换变量为具体值
        /// </summary>
        /// <param name="expr"></param>
        /// <param name="rep"></param>
        /// <param name="newRep"></param>
        /// <returns></returns>
        private string ReplaceParToValue(string expr, string rep, string newRep)
        {
            try
            {
                string newExpr = expr;
                // Each pass searches from the start of the rebuilt text and splices newRep over
                // the first match until none is left. Matching is by plain substring, so rep is
                // also replaced inside longer words that contain it.
                int pos = newExpr.IndexOf(rep);
                while (pos != -1)
                {
                    string left_Str = newExpr.Substring(0, pos);
                    string right_Str = newExpr.Substring(pos + rep.Length);
                    newExpr = left_Str + newRep + right_Str;
                    pos = newExpr.IndexOf(rep);
                }
                return newExpr;
            }
            catch (Exception)
            {
                // On an exception the text is returned unchanged.
                return expr;
            }
        }

        private double Calc_Internal(string expr)
        {
            try
            {
                // ConvertExprBack returns postfix tokens with the first token at the bottom; an
                // empty stack signals that conversion failed.
                Stack objTemp1 = this.ConvertExprBack(expr);
                if (objTemp1.Count == 0)
                    return double.NaN;

                // Moving the tokens onto a second stack reverses them, so popping yields them from
                // first to last.
                Stack objTemp2 = new Stack();
                while (objTemp1.Count > 0)
                    objTemp2.Push(objTemp1.Pop());
                Stack objTemp3 = new Stack();
                while (objTemp2.Count > 0)
                {
                    string s = objTemp2.Pop().ToString();
                    char aa = s[0];
                    // JudgeLetterType(string) treats a sign followed by more characters, as in -5,
                    // as a number, and a lone + or - as an operator.
                    LetterType type = JudgeLetterType(s);
                    // Operands are pushed as they come, and each operator pops the right operand
                    // first, then the left. For 2+3*4 the tokens are 2 3 4 * +, giving 3*4=12 and
                    // then 2+12=14.
                    if(type==LetterType.Number)
                    {
                        objTemp3.Push(s);
                        continue;
                    }
                    // Tokens of any other type are passed over without effect.
                    if(type==LetterType.SimpleOperator)
                    {
                        if (objTemp3.Count < 2)
                            return double.NaN;
                        var _double1 = decimal.Parse(objTemp3.Pop().ToString());
                        var _double2 = decimal.Parse(objTemp3.Pop().ToString());
                        decimal _doubleResult;
                        _doubleResult = 0;
                        if (aa == '+')
                        {
                            _doubleResult = _double2 + _double1;
                        }
                        else if (aa == '-')
                        {
                            _doubleResult = _double2 - _double1;
                        }
                        else if (aa == '*')
                        {
                            _doubleResult = _double2 * _double1;
                        }
                        else if (aa == '/')
                        {
                            // Decimal division by zero throws, and the catch turns that into NaN.
                            _doubleResult = _double2 / _double1;
                        }
                        else
                        {
                            // '^' is classed as an operator by the tokenizer but is not computed
                            // here, so an expression using it ends in NaN.
                            throw new Exception("不支持操作符:" + aa);
                        }
                        // Results are pushed as decimal values, and their ToString feeds the next
                        // decimal.Parse.
                        objTemp3.Push(_doubleResult);

                        continue;
                    }
                }
                // The value on top of the stack is the result. With no operand left, Pop throws
                // and NaN is returned.
                return double.Parse(objTemp3.Pop().ToString());

            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// 分割多参数函数
        /// </summary>
        /// <param name="funcstr">函数字符串</param>
        /// <param name="paramCount">参数个数</param>
        /// <param name="parameters">参数数组</param>
        private void SplitFuncStr(string funcstr, int paramCount, out string[] parameters)
        {
            // The array is allocated before the try, so callers get all paramCount slots even when
            // parsing fails part-way; unfilled slots stay null.
            parameters = new string[paramCount];
            try
            {
                int pos = funcstr.IndexOf('(', 0);
                // Keeps the text between the first '(' and the last character; for example,
                // f(1,2+3) gives 1,2+3.
                string partOne = funcstr.Substring(pos + 1, funcstr.Length - pos - 2);
                if (paramCount == 1)
                    parameters[0] = partOne;
                else
                {
                    // Only commas at bracket depth zero split, so f(g(1,2),3) yields g(1,2) and 3.
                    int leftBracketCount = 0;
                    int lastPos = 0;
                    int index = 0;

                    for (int i = 0; i <= partOne.Length - 1; i++)
                    {
                        char c = partOne[i];
                        if (c == '(')
                            leftBracketCount++;
                        else if (c == ')')
                            leftBracketCount--;
                        else if (c == ',' && leftBracketCount == 0)
                        {
                            string partTemp = partOne.Substring(lastPos, i - lastPos);
                            parameters[index] = partTemp;
                            index++;
                            lastPos = i + 1;
                        }

                    }
                    // The text after the last comma fills the next slot. More parts than
                    // paramCount throw an index error, which the empty catch swallows.
                    if (lastPos < partOne.Length)
                    {
                        string partLast = partOne.Substring(lastPos);
                        parameters[index] = partLast;
                    }
                }
                // A part that does not parse as a double is evaluated by a fresh ZDMathExpr and
                // replaced by the text of its value, so 2+3 becomes 5 and a failed part becomes
                // NaN's text.
                for (int i = 0; i <= paramCount - 1; i++)
                {
                    double temp;
                    if (!double.TryParse(parameters[i], out temp))
                    {
                        ZDMathExpr me = new ZDMathExpr();
                        temp = me.DoExpression(parameters[i]);
                        parameters[i] = temp.ToString();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 将中序的表达式转化为逆波兰序
        /// </summary>
        /// <param name="expr"></param>
        /// <returns></returns>
        private Stack ConvertExprBack(string expr)
        {
            // objStack collects the output, number strings and operator chars in postfix order
            // with the first at the bottom. objOperatorStack holds pending operators as chars.
            Stack objStack = new Stack();
            Stack objOperatorStack = new Stack();

            try
            {
                string numberStr;
                int endPos;

                int i = 0;
                for (; i <= expr.Length - 1; i++)
                {
                    char c = expr[i];
                    LetterType type = this.JudgeLetterType(c, expr, i);
                    if (type == LetterType.Number)
                    {
                        // GetCompleteNumber returns the whole literal, including a leading sign,
                        // and the index of its last character, so i resumes just after it.
                        GetCompleteNumber(expr, i, out numberStr, out endPos);
                        objStack.Push(numberStr);
                        i = endPos;
                        continue;
                    }
                    if (type == LetterType.OpeningParenthesis)
                    {
                        // Scans forward, counting brackets, to find the ')' matching this '('.
                        // When there is none, the conversion fails with an empty stack.
                        int rightBracketPos = i;
                        int leftBracketCount = 1;
                        int rightBracketCount = 0;
                        for (int j = i + 1; j < expr.Length; j++)
                        {
                            char cTem = expr[j];
                            if (cTem == ')')
                            {
                                rightBracketCount++;
                                if (leftBracketCount != rightBracketCount)
                                    continue;
                                rightBracketPos = j;
                                break;
                            }
                            if (cTem == '(')
                            {
                                leftBracketCount++;
                                continue;
                            }
                        }
                        if (rightBracketPos == i)
                        {
                            objStack.Clear();
                            return objStack;
                        }
                        // The group's contents are evaluated recursively, and its value then
                        // stands in as a single number token, so 2*(3+4) becomes 2*7.
                        double tempResult = Calc_Internal(expr.Substring(i + 1, rightBracketPos - i - 1));
                        // A sign read as a number token just before the '(' is applied to the group's value.
                        if (i > 0 && (expr[i - 1] == '-' || expr[i - 1] == '+') && objStack.Count > 0 && (objStack.Peek() as string) == expr[i - 1].ToString())
                        {
                            // The Peek check tells a sign from a binary operator. In 2-(3) the '-'
                            // follows a digit, so it sits on the operator stack and 2 is on top
                            // here.
                            objStack.Pop();
                            if (expr[i - 1] == '-')
                                tempResult = -tempResult;
                        }
                        if (Double.IsNaN(tempResult))
                        {
                            objStack.Clear();
                            return objStack;
                        }
                        else
                            i = rightBracketPos;

                        objStack.Push(tempResult.ToString());
                        continue;
                    }

                    // A closing bracket is consumed with its group, so one reached here is simply
                    // skipped.
                    if (type == LetterType.ClosingParenthesis)
                        continue;
                    if (type == LetterType.SimpleOperator)
                    {
                        if (objOperatorStack.Count == 0)
                        {
                            objOperatorStack.Push(c);
                            continue;
                        }
                        char cPre = (char)objOperatorStack.Peek();
                        if (cPre == '(')
                        {
                            objOperatorStack.Push(c);
                            continue;
                        }
                        // A higher-priority operator waits on top of the lower one, so * is
                        // applied before +.
                        if (this.GetPriority(c) > this.GetPriority(cPre))
                        {
                            objOperatorStack.Push(c);
                            continue;
                        }
                        // An equal-priority operator first releases the waiting one. This makes
                        // 8-2-1 become 8 2 - 1 -, that is (8-2)-1 = 5.
                        if (this.GetPriority(c) == this.GetPriority(cPre))
                        {
                            objStack.Push(objOperatorStack.Pop());
                            objOperatorStack.Push(c);
                            continue;
                        }

                        // 只要符号栈不空，而且栈顶元素优先级比带压栈元素高,或者等于,栈顶元素则出栈，然后把带压栈元素压入栈中 
                        while (objOperatorStack.Count > 0)
                        {
                            object objTemp = objOperatorStack.Peek();
                            if (this.GetPriority((char)objTemp) >= this.GetPriority(c) && objTemp.ToString() != "(")
                                objStack.Push(objOperatorStack.Pop());
                            else
                                break;
                        }

                        objOperatorStack.Push(c);
                        continue;
                    }



                    // Any other character, such as a letter or a space, makes the conversion
                    // return an empty stack, so the expression evaluates to NaN.
                    if (type == LetterType.Function)
                    {
                        GetCompleteFunction(expr, i, out numberStr, out endPos);
                        objStack.Push(numberStr);
                        i = endPos;
                        objStack.Clear();
                        return objStack;
                    }
                }

                // Pending operators are appended from the top of their stack down.
                while (objOperatorStack.Count > 0)
                    objStack.Push(objOperatorStack.Pop());
                return objStack;

            }
            catch (Exception)
            {
                objStack.Clear();
                return objStack;
            }


        }

        /// <summary>
        /// 判断字母的类型
        /// </summary>
        private LetterType JudgeLetterType(char c, string expr, int pos)
        {
            try
            {
                // '^' counts as an operator here, while + and - depend on context.
                string operStr = "*/^";

                if ((c <= '9' && c >= '0') || c == '.')
                    return LetterType.Number;

                if (c == '(')
                    return LetterType.OpeningParenthesis;

                if (c == ')')
                    return LetterType.ClosingParenthesis;

                if (operStr.IndexOf(c) >= 0)
                    return LetterType.SimpleOperator;

                // A + or - is a binary operator only after a digit or ')'. At the start, or after
                // another operator or '(', it is read as the sign of a number, as the - in 3*-2
                // is.
                if (c == '-' || c == '+')
                {
                    if (pos == 0)
                        return LetterType.Number;
                    char temp = expr[pos - 1];
                    if (temp <= '9' && temp >= '0')
                        return LetterType.SimpleOperator;
                    if (temp == ')')
                        return LetterType.SimpleOperator;
                    return LetterType.Number;
                }
                // Everything else, letters and spaces included, is classed as a function.
                return LetterType.Function;

            }
            catch (Exception)
            {
                return LetterType.Function;
            }

        }

        /// <summary>
        /// 判断字母
        /// </summary>
        private LetterType JudgeLetterType(char c)
        {
            try
            {
                // Unlike the context-aware overload, + and - are always operators here, which
                // stops GetCompleteNumber at the next sign: 1-2 yields the literal 1.
                string operStr = "+-*/^";
                if ((c <= '9' && c >= '0') || c == '.')
                    return LetterType.Number;
                if (c == '(')
                    return LetterType.OpeningParenthesis;
                if (c == ')')
                    return LetterType.ClosingParenthesis;
                if (operStr.IndexOf(c) >= 0)
                    return LetterType.SimpleOperator;
                return LetterType.Function;
            }
            catch (Exception)
            {
                return LetterType.Function;
            }
        }

        /// <summary>
        /// 判断字母类型
        /// </summary>
        private LetterType JudgeLetterType(string s)
        {
            try
            {
                // An empty token throws here and is classed as a function by the catch.
                char c = s[0];
                if (c == '-' || c == '+')
                {

                    if (s.Length > 1)
                        return LetterType.Number;
                    else
                        return LetterType.SimpleOperator;
                }

                    string operStr = "+-*/^";
                    if ((c <= '9' && c >= '0') || c == '.')
                        return LetterType.Number;
                    if (c == '(')
                        return LetterType.OpeningParenthesis;
                    if (c == ')')
                        return LetterType.ClosingParenthesis;
                    if (operStr.IndexOf(c) >= 0)
                        return LetterType.SimpleOperator;
                    return LetterType.Function;
            }
            catch (Exception)
            {
                return LetterType.Function;
            }
        }


        /// <summary>
        /// 获取类型优先级
        /// </summary>
        private int GetPriority(char c)
        {
            // Returns 0 for + and -, 1 for *, and 2 for any other character, / and ^ included.
            if (c == '+' || c == '-')
                return 0;
            if (c == '*')
                return 1;
            return 2;
        }

        /// <summary>
        /// 获取完整的函数
        /// </summary>
        private void GetCompleteFunction(string expr, int startPos, out string funcStr, out int endPos)
        {
            try
            {
                // Counts brackets from startPos and returns the text through the ')' that brings
                // the count back to zero, with endPos at that ')'. Without one, the outputs are an
                // empty string and -1.
                int leftbr = 0;

                for (int i = startPos; i <= expr.Length - 1; i++)
                {
                    char cTem = expr[i];
                    LetterType type = JudgeLetterType(cTem);
                    if (type == LetterType.OpeningParenthesis)
                    {
                        leftbr++;
                        continue;
                    }
                    if (type == LetterType.ClosingParenthesis)
                    {
                        leftbr--;
                        if (leftbr == 0)
                        {
                            endPos = i;
                            funcStr = expr.Substring(startPos, endPos - startPos + 1);
                            return;
                        }
                    }
                }
                funcStr = "";
                endPos = -1;
            }
            catch (Exception)
            {
                funcStr = "";
                endPos = -1;
            }
        }

        /// <summary>
        /// 获取完整的数字
        /// </summary>
        private void GetCompleteNumber(string expr, int startPos, out string numberStr, out int endPos)
        {
            try
            {
                char cTemp = expr[startPos];
                // The first character is taken as it is, which lets a leading sign in, and digits
                // and dots follow until another character. For example, -12.5*3 read from 0 gives
                // -12.5 with endPos 4.
                for (int i = startPos + 1; i <= expr.Length - 1; i++)
                {
                    char cTem = expr[i];
                    LetterType type = this.JudgeLetterType(cTem);
                    if (type != LetterType.Number)
                    {
                        endPos = i - 1;
                        numberStr = expr.Substring(startPos, endPos - startPos + 1);
                        return;
                    }
                }
                // A literal running to the end of the text takes the rest of it.
                numberStr = expr.Substring(startPos);
                endPos = expr.Length - 1;
            }
            catch (Exception)
            {
                numberStr = "";
                endPos = -1;
            }

        }



    }
}
