/*
 * Stand-in for Windows' ole32 CoGetClassObject and the maker's registration COM server
 * (CoEMRegSysClass / IEMRegSys). Mono loads it as libole32.so for DllImport("ole32.dll").
 * A licence server's stand-in always refuses: nothing here registers the program. Only the
 * trial is counted for real, from the day of first use kept in ~/.emregsys_firstuse.
 * Debian's Mono ignores PreserveSig=false on that DllImport, so CoGetClassObject returns the
 * interface pointer itself. Strings cross as BSTR: a malloc'd block with a 4-byte byte count
 * before the UTF-16 text.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { void **vtbl; } COMOBJ;

#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_NOTIMPL ((HRESULT)0x80004001)
#define CLASS_E_CLASSNOTAVAILABLE ((HRESULT)0x80040111)
#define CLASS_E_NOTLICENSED ((HRESULT)0x80040112)

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IClassFactory = { 0x00000001, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IClassFactory2 = { 0xB196B28F, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };
/* the Guids of stubs/EMRegSysLib */
static const GUID CLSID_CoEMRegSysClass = { 0x5E0B4C21, 0x7A3D, 0x4F61, { 0x9C, 0x2E, 0x8D, 0x1A, 0x6B, 0x3F, 0x7C, 0x90 } };
static const GUID IID_IEMRegSys = { 0x5E0B4C22, 0x7A3D, 0x4F61, { 0x9C, 0x2E, 0x8D, 0x1A, 0x6B, 0x3F, 0x7C, 0x90 } };

static const char *s_szRuntimeKey = "EMRS-STANDIN-RUNTIME-KEY";

static COMOBJ s_oRegSys;

static int IsGuid(const GUID *a, const GUID *b)
{
	return a != NULL && memcmp(a, b, sizeof(GUID)) == 0;
}

static uint32_t AddRef(COMOBJ *self) { return 1; }
static uint32_t Release(COMOBJ *self) { return 1; }

static HRESULT FactoryQueryInterface(COMOBJ *self, const GUID *riid, void **ppv)
{
	if (ppv == NULL)
		return E_POINTER;
	*ppv = NULL;
	if (!IsGuid(riid, &IID_IUnknown) && !IsGuid(riid, &IID_IClassFactory) && !IsGuid(riid, &IID_IClassFactory2))
		return E_NOINTERFACE;
	*ppv = self;
	return S_OK;
}

static HRESULT RegSysQueryInterface(COMOBJ *self, const GUID *riid, void **ppv)
{
	if (ppv == NULL)
		return E_POINTER;
	*ppv = NULL;
	if (!IsGuid(riid, &IID_IUnknown) && !IsGuid(riid, &IID_IEMRegSys))
		return E_NOINTERFACE;
	*ppv = self;
	return S_OK;
}

/* The class is licensed: a plain CreateInstance is refused, as by any licensed COM class. */
static HRESULT CreateInstance(COMOBJ *self, void *pUnkOuter, const GUID *riid, void **ppv)
{
	if (ppv != NULL)
		*ppv = NULL;
	return CLASS_E_NOTLICENSED;
}

static HRESULT LockServer(COMOBJ *self, int32_t fLock) { return S_OK; }

static HRESULT GetLicInfo(COMOBJ *self, void **ppLicInfo) { return E_NOTIMPL; }

static HRESULT RequestLicKey(COMOBJ *self, uint32_t dwReserved, uint16_t **pbstrKey)
{
	size_t i, nLen = strlen(s_szRuntimeKey);
	char *pBlock = malloc(4 + 2 * nLen + 2);
	uint16_t *pText = (uint16_t *)(pBlock + 4);

	if (pbstrKey == NULL || pBlock == NULL)
		return E_POINTER;
	*(uint32_t *)pBlock = (uint32_t)(2 * nLen);
	for (i = 0; i <= nLen; i++)
		pText[i] = (unsigned char)s_szRuntimeKey[i];
	*pbstrKey = pText;
	return S_OK;
}

static HRESULT CreateInstanceLic(COMOBJ *self, void *pUnkOuter, void *pUnkReserved, const GUID *riid, uint16_t *bstrKey, void **ppv)
{
	if (ppv == NULL)
		return E_POINTER;
	*ppv = NULL;
	if (bstrKey == NULL || bstrKey[0] == 0)
		return CLASS_E_NOTLICENSED;
	return RegSysQueryInterface(&s_oRegSys, riid, ppv);
}

/* No value encodes a date, so the program is never registered. */
static HRESULT IsRegistered(COMOBJ *self, double *pResult)
{
	*pResult = 0;
	return S_OK;
}

/* The trial: the period less the whole days since the first use, never below 0. */
static HRESULT GetRemainingDemoDaysEx(COMOBJ *self, int32_t nPeriod, int32_t *pResult)
{
	char szPath[4096];
	const char *szHome = getenv("HOME");
	long long nFirstUse = 0;
	long long nNow = (long long)time(NULL);
	long long nDays;
	FILE *pFile;

	snprintf(szPath, sizeof(szPath), "%s/.emregsys_firstuse", szHome != NULL ? szHome : ".");
	pFile = fopen(szPath, "r");
	if (pFile != NULL)
	{
		if (fscanf(pFile, "%lld", &nFirstUse) != 1)
			nFirstUse = 0;
		fclose(pFile);
	}
	if (nFirstUse <= 0)
	{
		nFirstUse = nNow;
		pFile = fopen(szPath, "w");
		if (pFile != NULL)
		{
			fprintf(pFile, "%lld\n", nFirstUse);
			fclose(pFile);
		}
	}
	nDays = nNow >= nFirstUse ? (nNow - nFirstUse) / 86400 : 0;
	*pResult = nDays >= nPeriod ? 0 : (int32_t)(nPeriod - nDays);
	return S_OK;
}

/* Every serial is refused in the same way: the result encodes no date. */
static HRESULT CheckKey(COMOBJ *self, uint16_t **pbstrSerial, double *pResult)
{
	*pResult = 0;
	return S_OK;
}

static HRESULT Register(COMOBJ *self, uint16_t **pbstrSerial, double *pResult)
{
	*pResult = 0;
	return S_OK;
}

/* slot order: IUnknown, IClassFactory, IClassFactory2 */
static void *s_aFactoryVtbl[] = {
	(void *)FactoryQueryInterface, (void *)AddRef, (void *)Release,
	(void *)CreateInstance, (void *)LockServer,
	(void *)GetLicInfo, (void *)RequestLicKey, (void *)CreateInstanceLic
};

/* slot order: IUnknown, then IEMRegSys as stubs/EMRegSysLib declares it */
static void *s_aRegSysVtbl[] = {
	(void *)RegSysQueryInterface, (void *)AddRef, (void *)Release,
	(void *)IsRegistered, (void *)GetRemainingDemoDaysEx, (void *)CheckKey, (void *)Register
};

static COMOBJ s_oFactory = { s_aFactoryVtbl };
static COMOBJ s_oRegSys = { s_aRegSysVtbl };

void *CoGetClassObject(const GUID *rclsid, uint32_t dwClsContext, void *pServerInfo, const GUID *riid)
{
	void *pv = NULL;

	if (!IsGuid(rclsid, &CLSID_CoEMRegSysClass))
		return NULL;
	FactoryQueryInterface(&s_oFactory, riid, &pv);
	return pv;
}
