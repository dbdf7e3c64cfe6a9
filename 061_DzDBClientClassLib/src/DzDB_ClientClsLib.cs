using System;
using System.Runtime.InteropServices;
using System.Security;

namespace DzDB_ClientClassLib
{
    public partial class DzDB_ClientClsLib : IDisposable
    {
        #region 기본 멤버
        unsafe sbyte* m_errMsg;
        protected unsafe DzDB_ClientLib* m_dzDB_ClientLib;

        public unsafe DzDB_ClientClsLib()
        {
            //라이브러리 초기화
            DzDB_ClientLib* lib = (DzDB_ClientLib*)@new(40);
            // If StartLocalDB throws, the raw block from @new is freed here and the exception is
            // rethrown, so a failed construction does not leak it.
            try
            {
                // When @new returns null, the handle stays null and every later call passes null
                // to the native functions.
                m_dzDB_ClientLib = lib != null ? StartLocalDB(lib) : null;
            }
            catch
            {
                delete(lib);
                throw;
            }

            // Holds 255 bytes, and a zero first byte makes it start as an empty C string.
            void* pt = AllocateBuffer(255);
            m_errMsg = (sbyte*)pt;
            m_errMsg[0] = 0;
        }

        //소멸자
        private unsafe void Release()
        {
            //데이타베이스 닫기
            DzDB_ClientLib* lib;
            lib = m_dzDB_ClientLib;
            if (lib != null)
            {
                // The server is resumed before the library is torn down, so a server paused by
                // Begin is not left suspended when End was never called.
                ResumeServerAfterFileReceptionAndApply(lib);

                lib = m_dzDB_ClientLib;
                if (lib != null)
                {
                    // The native state is deallocated before the block itself is deleted, because
                    // the deallocation still needs that memory.
                    DealocateLocalDB(m_dzDB_ClientLib);
                    delete(lib);
                }
                // Nulling the fields makes a repeated Release skip the frees.
                m_dzDB_ClientLib = null;
            }

            sbyte* sb = m_errMsg;
            if (sb != null)
            {
                FreeBuffer(sb);
                m_errMsg = null;
            }
        }
        #endregion

        #region Public
#region 데이터베이스 라이브러리 함수

        //파일 전송 및 재컴파일 기능 사용전 쓰레드 시작 함수
        public unsafe int Begin(sbyte* IP, int Port, int TimeOut, int* errCode)
        {
            return SuspendServerForFileDistributionAndTransmission(m_dzDB_ClientLib, IP, Port, TimeOut, errCode);
        }
        //파일 전송 및 재컴파일 기능 사용전 쓰레드 시작 함수
        public unsafe int Begin(sbyte* IP, int Port, int* errCode)
        {
            // The timeout defaults to 5 in this overload.
            return SuspendServerForFileDistributionAndTransmission(m_dzDB_ClientLib, IP, Port, 5, errCode);
        }

        //파일 전송 및 재컴파일 기능 사용후 쓰레드 시작 재가동 함수 
        public unsafe int End()
        {
            // Pairs with Begin to resume a server paused for file transfer.
            return ResumeServerAfterFileReceptionAndApply(m_dzDB_ClientLib);
        }

        //원격 서버 ROOT 디렉토리 경로 얻어오기
        public unsafe sbyte* GetServerDbRootDir(int* errCode)
        {
            return GetServerDbRootDirectory(m_dzDB_ClientLib, errCode);
        }

        //원격 -  경로 파일 유무를 판단 //SERVER에 파일 EXIST 확인
        public unsafe int ServerFileExist(sbyte* dbPath64, int* errCode)
        {
            return CheckIfServerFileExists(m_dzDB_ClientLib, dbPath64, errCode);
        }

        //원격 서버에 DB 파일을 다른 이름으로 복사 //SERVER 파일 복사(decryption 된상태)
        public unsafe int ServerFileCopy(sbyte* sourceFile64, sbyte* destFile64, int* errCode)
        {
            return CopyServerDbFileToAnotherName(m_dzDB_ClientLib, sourceFile64, destFile64, errCode);
        }

        //원격 서버에 DB 파일을 삭제 ///SERVER   강제 파일 삭제
        public unsafe int ServerFileDelete(sbyte* dbPath64, int* errCode)
        {
            return ForceDeleteServerFile(m_dzDB_ClientLib, dbPath64, errCode);
        }

        //원격 서버에서 DB를 현재 연결하여 사용중인 사용자수를 확인
        public unsafe int ServerConnectedUser(sbyte* dbPath, int* errCode)
        {
            return CheckServerDbConnectedUserCount(m_dzDB_ClientLib, dbPath, errCode);
        }

        //원격 서버에서 DB의 연결 사용을 연결을 끊음
        public unsafe int ServerDisConnectDbAllUser(sbyte* dbPath64, int* errCode)
        {
            return DisconnectAllUsersFromServerDb(m_dzDB_ClientLib, dbPath64, errCode);
        }

        //원격 서버에서 DbServer 데몬 정상 종료
        public unsafe int ServerKill(int* errCode)
        {
            return KillServerDaemon(m_dzDB_ClientLib, errCode);
        }

        //원격 서버에서 DbServer 데몬 강제 종료 (즉시 중단)
        public unsafe int ServerForcedKill(int* errCode)
        {
            return ForceKillServerDaemon(m_dzDB_ClientLib, errCode);
        }

        //서버에서 프로그램 실행하기 
        public unsafe int ServerExecuteProcess(sbyte* cmd, int* errCode)
        {
            return ExecuteProcessOnServer(m_dzDB_ClientLib, cmd, errCode);
        }

        //서버의 버젼 확인
        public unsafe sbyte* ServerVersion(int digit, int* errCode)
        {
            return GetServerDaemonVersion(m_dzDB_ClientLib, digit, errCode);
        }

        //마지막 클라이언트에서 수신한 데이터를 해제
        public unsafe void ExecuteFreeDynamicBufferOnly()
        {
            FreeDataReceivedFromLastServerResponse(m_dzDB_ClientLib);
        }
        //마지막 클라이언트에서 수신한 데이터 + 마지막 에러 정보 해제
        public unsafe void ExecuteFree()
        {
            FreeLastErrorAndServerResponseData(m_dzDB_ClientLib);
        }
        #endregion

        #endregion

        #region 해제
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native resources are released only when disposing is true.
            if (disposing)
            {
                Release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
