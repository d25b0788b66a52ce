/*
 * Stand-in for the power supply and its driver library: a simulated single-output DC supply
 * answering at address SIM_ADDRESS, with the calls that IteVirtualLayerClass declares. Every call
 * returns 1 on success and 0 on failure; any other address fails, as an instrument that does not
 * answer. The output feeds a fixed load of LOAD_OHMS: it holds the set voltage (CV) until the
 * current limit is reached, then the set current (CC). Over-voltage (above the level that
 * "VOLT:PROT <v>" sets) and over-temperature (the heat-sink temperature that "SYST:TEMP <c>" sets
 * reaching OT_LIMIT) latch a protection that turns the output off until "OUTP:PROT:CLE".
 * Also holds the Win32 GetLocaleInfo stand-in that the program's dllmap points at.
 */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SIM_ADDRESS 1
#define LOAD_OHMS 10.0
#define VOLT_MAX 30.0
#define CURR_MAX 5.0
#define OT_LIMIT 85.0

/* Status register bits, as read by "STAT:QUES?". */
#define STAT_CV 1
#define STAT_CC 2
#define STAT_OV 4
#define STAT_OT 8

static double set_volt = 0, set_curr = 1, ovp_level = VOLT_MAX + 1, temperature = 25;
static int output_on = 0, remote = 0, latched = 0;

static double parse(const char *text, int *ok)
{
    static locale_t c_locale;
    char *end;
    double value;
    if (!c_locale) c_locale = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);
    value = strtod_l(text, &end, c_locale);
    *ok = end != text;
    return value;
}

/* Measured values and status from the settings, the output and the protection. */
static void measure(double *volt, double *curr, int *status)
{
    *volt = *curr = 0;
    *status = 0;
    if (temperature >= OT_LIMIT) latched |= STAT_OT;
    if (output_on && !latched) {
        if (set_volt / LOAD_OHMS <= set_curr) {
            *volt = set_volt;
            *curr = set_volt / LOAD_OHMS;
            *status = STAT_CV;
        } else {
            *curr = set_curr;
            *volt = set_curr * LOAD_OHMS;
            *status = STAT_CC;
        }
        if (*volt > ovp_level) latched |= STAT_OV;
    }
    if (latched) {
        output_on = 0;
        *volt = *curr = 0;
        *status = latched;
    }
}

int ItePow_RemoteMode(int addr)
{
    if (addr != SIM_ADDRESS) return 0;
    remote = 1;
    return 1;
}

int ItePow_LocalMode(int addr)
{
    if (addr != SIM_ADDRESS) return 0;
    remote = 0;
    return 1;
}

int ItePow_GetOutputState(int addr, char *buff)
{
    double volt, curr;
    int status;
    if (addr != SIM_ADDRESS) return 0;
    measure(&volt, &curr, &status);
    strcpy(buff, output_on ? "1\n" : "0\n");
    return 1;
}

int ItePow_SetOutputState(int addr, const char *state)
{
    double volt, curr;
    int status;
    if (addr != SIM_ADDRESS || (strcmp(state, "1") && strcmp(state, "0"))) return 0;
    measure(&volt, &curr, &status);
    if (latched && state[0] == '1') return 0;
    output_on = state[0] == '1';
    return 1;
}

static int set_value(int addr, const char *text, double max, double *target)
{
    int ok;
    double value = parse(text, &ok);
    if (addr != SIM_ADDRESS || !ok || value < 0 || value > max) return 0;
    *target = value;
    return 1;
}

int ItePow_SetVoltage(int addr, const char *channel, const char *value)
{
    return set_value(addr, value, VOLT_MAX, &set_volt);
}

int ItePow_SetCurrent(int addr, const char *channel, const char *value)
{
    return set_value(addr, value, CURR_MAX, &set_curr);
}

static int read_value(int addr, const char *cmd, float *value)
{
    double volt, curr;
    int status;
    if (addr != SIM_ADDRESS) return 0;
    measure(&volt, &curr, &status);
    if (!strcmp(cmd, "VOLT? MAX")) *value = VOLT_MAX;
    else if (!strcmp(cmd, "VOLT? MIN")) *value = 0;
    else if (!strcmp(cmd, "VOLT?")) *value = set_volt;
    else if (!strcmp(cmd, "MEAS:VOLT?")) *value = volt;
    else if (!strcmp(cmd, "CURR? MAX")) *value = CURR_MAX;
    else if (!strcmp(cmd, "CURR? MIN")) *value = 0;
    else if (!strcmp(cmd, "CURR?")) *value = set_curr;
    else if (!strcmp(cmd, "MEAS:CURR?")) *value = curr;
    else return 0;
    return 1;
}

int VtSURead(int addr, const char *cmd, float *value)
{
    return read_value(addr, cmd, value);
}

int VtSIRead(int addr, const char *cmd, float *value)
{
    return read_value(addr, cmd, value);
}

int IteDC_ReadCmd(int addr, const char *cmd, char *buff)
{
    double volt, curr;
    int status;
    if (addr != SIM_ADDRESS) return 0;
    measure(&volt, &curr, &status);
    if (!strcmp(cmd, "*IDN?")) strcpy(buff, "SIMULATED,DC POWER SUPPLY,0,1.0\n");
    else if (!strcmp(cmd, "STAT:QUES?")) sprintf(buff, "%d\n", status);
    else if (!strcmp(cmd, "SYST:REM?")) strcpy(buff, remote ? "1\n" : "0\n");
    else return 0;
    return 1;
}

int IteDC_WriteCmd(int addr, const char *cmd)
{
    int ok = 1;
    if (addr != SIM_ADDRESS) return 0;
    if (!strcmp(cmd, "OUTP:PROT:CLE")) latched = 0;
    else if (!strncmp(cmd, "VOLT:PROT ", 10)) ovp_level = parse(cmd + 10, &ok);
    else if (!strncmp(cmd, "SYST:TEMP ", 10)) temperature = parse(cmd + 10, &ok);
    else return 0;
    return ok;
}

/* Win32 GetLocaleInfo, for LOCALE_SLIST (0xC) alone: the list separator of the user's locale,
   ";" where the decimal mark is a comma and "," elsewhere. */
int GetLocaleInfo(int locale, int type, char *data, int size)
{
    locale_t user = newlocale(LC_NUMERIC_MASK, "", (locale_t)0);
    const char *separator = ",";
    if (type != 0xC || size < 2) return 0;
    if (user) {
        if (!strcmp(nl_langinfo_l(RADIXCHAR, user), ",")) separator = ";";
        freelocale(user);
    }
    strcpy(data, separator);
    return 2;
}
