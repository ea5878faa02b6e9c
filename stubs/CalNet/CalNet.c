/* Stand-in for CalNet.dll, the native formula library that 008_BaseLib's ZDMathExpr reaches through
 * DllImport; the library is not served. Only CalParamValue: it finds the value of the named
 * parameter (p1, p2, ...) that brings a strategy formula of numbers, + - * / and parentheses to the
 * given result, searching from the start value in steps of conDot until the result is within
 * resultDot. The native declaration returns an int, so the value comes back rounded to a whole
 * number. Built by BaseLib's project as libCalNet.so; Mono finds it for "CalNet.dll". */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

/* .NET passes System.Decimal as the Windows DECIMAL record. */
typedef struct { unsigned short reserved; unsigned char scale, sign; unsigned int hi32; unsigned long long lo64; } DECIMAL;

static double dec(DECIMAL d)
{
    double v = ((double)d.hi32 * 18446744073709551616.0 + (double)d.lo64) / pow(10, d.scale);
    return d.sign ? -v : v;
}

static const char *p, *name;
static double value;
static int bad;

static double sum(void);

static double atom(void)
{
    double v;
    while (*p == ' ') p++;
    if (*p == '(') { p++; v = sum(); if (*p == ')') p++; else bad = 1; return v; }
    if (*p == '-') { p++; return -atom(); }
    if (*p == '+') { p++; return atom(); }
    if (strncasecmp(p, name, strlen(name)) == 0) { p += strlen(name); return value; }
    if (isdigit((unsigned char)*p) || *p == '.') { char *end; v = strtod(p, &end); p = end; return v; }
    bad = 1;
    return 0;
}

static double product(void)
{
    double v = atom();
    while (*p == ' ') p++;
    while (*p == '*' || *p == '/') {
        char op = *p++;
        double r = atom();
        if (op == '*') v *= r; else v /= r;
        while (*p == ' ') p++;
    }
    return v;
}

static double sum(void)
{
    double v = product();
    while (*p == '+' || *p == '-') {
        char op = *p++;
        double r = product();
        v = op == '+' ? v + r : v - r;
    }
    return v;
}

static double eval(const char *expr, double x)
{
    p = expr; value = x; bad = 0;
    double v = sum();
    while (*p == ' ') p++;
    return bad || *p ? NAN : v;
}

int CalParamValue(const char *expr, DECIMAL exprResult, const char *parName, DECIMAL parValue, DECIMAL conDot, DECIMAL resultDot)
{
    double target = dec(exprResult), x = dec(parValue), step = fabs(dec(conDot)), tol = fabs(dec(resultDot));
    name = parName;
    if (step == 0) step = 1;
    /* Which way the result moves with the parameter decides the direction of the walk. */
    double y = eval(expr, x), up = eval(expr, x + step);
    if (isnan(y) || isnan(up)) return 0;
    double dir = ((up - y) > 0) == (target > y) ? step : -step;
    for (int i = 0; i < 1000000 && fabs(target - y) > tol; i++) {
        double next = eval(expr, x + dir);
        if (fabs(target - next) >= fabs(target - y)) break;
        x += dir;
        y = next;
    }
    return (int)lround(x);
}
