using Mono.Security;
using HTTPHandler = Melralia.BravoVex.Scraping.Auth.HTTPHandler;
namespace Melralia.BravoVex.Scraping.Interface
{
    #region usings
    using System;
    using System.IO;
    using Melralia.BravoVex.Scraping.Exception;
    using Melralia.BravoVex.Scraping.Base;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    using System.Text;
    using System.Diagnostics;
    #endregion

    public partial class DZ_PKCS
    {
        #region 큐브온 전용   

        #region DZ_PKCS 인증서 동작 및 권한 취득 방식
        /// <summary>
        /// DZ_PKCS 인증서 동작 및 권한 취득 방식
        /// </summary>
        /// <param name="strSession"></param>
        /// <param name="strCertPW"></param>
        /// <param name="strBytePubCert"></param>
        /// <param name="strBytePkiCert"></param>
        /// <returns></returns>
        private string solnonexByteCertAuth(string strSession, string strCertPW, string strBytePubCert, string strBytePkiCert) {
            string _result = string.Empty;
            string _pubSerial = string.Empty;
            string _enVal = string.Empty;
            string _buffPubCert = string.Empty;
            string _decPrivateKey = string.Empty;

            #region 인증서 정보 확인
            byte[] _pubBytes = null;
            byte[] _pkiFileBytes = null;
            byte[] _pkBytes = null;
            string _encryptedKeyAlgorithm = string.Empty;
            byte[] _encryptedKeySalt = null;
            int _encryptedKeyIterationCount = 0;
            byte[] _encryptedKeyData = null;
            byte[] _encryptedKeyIV = null;
            try {
                _buffPubCert = strBytePubCert;
                _pubBytes = Convert.FromBase64String(strBytePubCert);
                _pkiFileBytes = Convert.FromBase64String(strBytePkiCert);
                X509Certificate2 certPubInfo = new X509Certificate2(_pubBytes);
                PKCS8.EncryptedPrivateKeyInfo encPkcsInfo = new PKCS8.EncryptedPrivateKeyInfo(_pkiFileBytes);
                _pubSerial = certPubInfo.SerialNumber;       //저장되어있지 않은 일련번호
                _encryptedKeyAlgorithm = encPkcsInfo.Algorithm;
                _encryptedKeySalt = encPkcsInfo.Salt;
                _encryptedKeyIterationCount = encPkcsInfo.IterationCount;
                _encryptedKeyData = encPkcsInfo.EncryptedData;
                _encryptedKeyIV = encPkcsInfo.IV;
                _pkBytes = System.Text.Encoding.UTF8.GetBytes(strCertPW);
            } catch (Exception e) {
				Logger.Instance.WriteException(e);
                throw new Exception(ERRMSG.ESE5010 + "[CertFileRead]" + e.Message);
            }
			#endregion

			#region 개인키 정보 확인
			byte[] _privateKeyInfoByte = null;
            
            _privateKeyInfoByte = GetSymAlgorithm(_encryptedKeyAlgorithm, _pkBytes, _encryptedKeySalt, _encryptedKeyIterationCount, _encryptedKeyIV, _encryptedKeyData);

            if (_privateKeyInfoByte != null) {
                try {
                    GetSignData(_privateKeyInfoByte, strSession, out _decPrivateKey, out _enVal);
                    _result = _buffPubCert + strSeparator + _pubSerial + strSeparator + _enVal + strSeparator + _decPrivateKey;
                } catch (Exception e) {
					Logger.Instance.WriteException(e);
                    throw new Exception(ERRMSG.ESE5010 + "[PkiEncError]" + e.Message);
                }
            } else {
                throw new InvalidArgumentException(ERRMSG.EIE2020);     // 인증서 비밀번호 틀림
            }
			#endregion
			return _result;
        }        
		#endregion

		#region 개인키 만드는 함수들

		private byte[] GetSymAlgorithm(string algorithmOid, byte[] password, byte[] salt, int iterationCount, byte[] IV, byte[] encryptedData) {
			SEED cipher = null;
			byte[] privateKeyInfo = null;
			try {
				if (algorithmOid == pbeWithSHAAndSEEDCBC) {
					cipher = GetSymmetricAlgorithm(password, salt, iterationCount);
				} else if (algorithmOid == PBES2encryptionscheme) {
					cipher = GetSymmetricAlgorithm(password, salt, iterationCount, IV);
				} else if (algorithmOid == pbeWithSHAAndSEEDCBC2) {
					cipher = GetSymmetricAlgorithm2(password, salt, iterationCount);
				} else {
					throw new Exception("개인키 복호화에 사용하지 않는 OID 입니다.[" + algorithmOid + "]");
				}
				privateKeyInfo = cipher.Decrypt(encryptedData);
			} catch (Exception e) {
				Logger.Instance.WriteException(e);
				throw new Exception(ERRMSG.ESE5010 + "[PkiFileError]" + e.Message);
			}
			return privateKeyInfo;
		}

		#endregion

		#region 개인키 복호화 및 서명 암호화
		/// <summary>
        /// 개인키 복호화 및 서명 암호화
        /// </summary>
        /// <param name="byteKey"></param>
        /// <param name="strSession"></param>
        /// <param name="sPrivateValue"></param>
        /// <param name="sSessionvalue"></param>
        private static void GetSignData(byte[] byteKey, string strSession, out string sPrivateValue, out string sSessionvalue) {
            PKCS8.PrivateKeyInfo privateKey = new PKCS8.PrivateKeyInfo(byteKey);
            ASN1 privateKeyInfoDer = new ASN1(byteKey);
            byte[] _enByte = privateKeyInfoDer.GetRandonEnc();
            byte[] _deByte = new byte[_enByte.Length - 1];
            Buffer.BlockCopy(_enByte, 1, _deByte, 0, _deByte.Length);
            sPrivateValue = Convert.ToBase64String(_deByte);

            //=============SignData =====================
            try {
                RSACryptoServiceProvider rsaSys = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(privateKey.PrivateKey);
                byte[] SessionByte = System.Text.Encoding.Default.GetBytes(strSession);
                byte[] SessionEnc = rsaSys.SignData(SessionByte, "SHA256");
                sSessionvalue = Convert.ToBase64String(SessionEnc);
            } catch (CryptographicException ce) {
                if (IsInternal()) { //보안서버로 위임 처리
                    /* CryptographicException Base64 디코딩 오류 가능 PrivateKey 미 등록 사용자 들에게서 발생 오류시 보안서버로 Base64Key 값 전송
                     * 기타 디코딩 오류 발생 시에는 오류 처리 결과로 전송 
                     * */
                    if (ce.Message.Contains("잘못된 키입니다")) {
                        string _connectUrl = string.Empty;
                        HTTPHandler _http = new HTTPHandler();
                        _http.AddRequestHeader("Content-type", "application/json");
                        _connectUrl = "{";
                        _connectUrl = _connectUrl + "\"PrivateKeyEnced\":\"" + Convert.ToBase64String(privateKey.PrivateKey) + "\"," ;
                        _connectUrl = _connectUrl + "\"StrSession\":\"" + strSession + "\"";
                        _connectUrl = _connectUrl + "}";
                        string _url = "http://" + strSecurityServers + "/api/GetRsaSignData";
                        _http.Send(_url, _connectUrl);
                        sSessionvalue = _http.ResponseText;
                    } else {
                        throw ce;
                    }
                } else {
                    throw ce;
                }
            }
        }

		private static bool IsInternal() {
			try {
				if (GetCheckProcess("SBPChecker")) {
					return true;
				}
			} catch (Exception ex) {
				throw ex;
			}
			return false;
		}

		public static void IsAPI(out bool result, out string name) {
			try {
				if (GetCheckProcess("SBPChecker")) {
					name = "superbook";
					result = true;

					return;
				} else if (System.IO.File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NeoiCube.ini"))) {
					StringBuilder sbRetBuff = new StringBuilder(512);
					WinAPI.GetPrivateProfileString("InfoSys", "PlatformType", string.Empty, sbRetBuff, 512, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NeoiCube.ini"));
					if (sbRetBuff.ToString().ToUpper() == "VIRTUAL") {
						name = "icube";
						result = true;
						return;
					}
				}
			} catch (Exception ex) {
				throw ex;
			}
			name = "";
			result = false;
			return;
		}

		private static bool GetCheckProcess(string ProcessName) {
			if (System.Diagnostics.Process.GetProcessesByName(ProcessName).Length == 0) {
				return false;
			} else {
				return true;
			}
		}
		#endregion

		#region 기존 인증의 경우
		/// <summary>
        /// 금융결제원 OID를 사용하지 않는 머니트리용 전자서명값
        /// </summary>
        /// <param name="strInputNonce"></param>
        /// <param name="strCertPW"></param>
        /// <param name="strBytePubCert"></param>
        /// <param name="strBytePkiCert"></param>
        /// <returns></returns>
        private string delByteCertAuth(string strInputNonce, string strCertPW, string strBytePubCert, string strBytePkiCert) {
            string _result = string.Empty;
            string _pubSerial = string.Empty;

            #region 인증서 정보 확인
            byte[] _pubBytes = null;
            byte[] _pkiFileBytes = null;
            byte[] _pkBytes = null;
            string _encryptedKeyAlgorithm = string.Empty;
            byte[] _encryptedKeySalt = null;
            int _encryptedKeyIterationCount = 0;
            byte[] _encryptedKeyData = null;
            byte[] _encryptedKeyIV = null;
            X509Certificate2 certPubInfo = null;
            try {
                _pubBytes = Convert.FromBase64String(strBytePubCert);
                _pkiFileBytes = Convert.FromBase64String(strBytePkiCert);
                certPubInfo = new X509Certificate2(_pubBytes);
                PKCS8.EncryptedPrivateKeyInfo encPkcsInfo = new PKCS8.EncryptedPrivateKeyInfo(_pkiFileBytes);
                _pubSerial = certPubInfo.SerialNumber;       //저장되어있지 않은 일련번호
                _encryptedKeyAlgorithm = encPkcsInfo.Algorithm;
                _encryptedKeySalt = encPkcsInfo.Salt;
                _encryptedKeyIterationCount = encPkcsInfo.IterationCount;
                _encryptedKeyData = encPkcsInfo.EncryptedData;
                _encryptedKeyIV = encPkcsInfo.IV;

                _pkBytes = System.Text.Encoding.UTF8.GetBytes(strCertPW);
            } catch (Exception e) {
				Logger.Instance.WriteException(e);
                throw new Exception(ERRMSG.ESE5010 + "[CertFileRead]" + e.Message);
            }
            #endregion

            byte[] _privateKeyInfoByte = null;
            _privateKeyInfoByte = GetSymAlgorithm(_encryptedKeyAlgorithm, _pkBytes, _encryptedKeySalt, _encryptedKeyIterationCount, _encryptedKeyIV, _encryptedKeyData);

            if (_privateKeyInfoByte != null) {
                try {
                    PKCS8.PrivateKeyInfo privateKey = new PKCS8.PrivateKeyInfo(_privateKeyInfoByte);
                    RSACryptoServiceProvider rsaSys = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(privateKey.PrivateKey);
                    byte[] _signedValue = null;

                    ASN1 pkcs7_signed_attribute_der = PKCS7DelfinoCase(certPubInfo);
                    pkcs7_signed_attribute_der[1][0][2][1][0].Value = System.Text.Encoding.UTF8.GetBytes(strInputNonce);

                    RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(rsaSys);
                    rsaFormatter.SetHashAlgorithm("SHA256");
                    HashAlgorithm md = HashAlgorithm.Create("SHA256");
                    _signedValue = md.ComputeHash(pkcs7_signed_attribute_der[1][0][2][1][0].Value);
                    pkcs7_signed_attribute_der[1][0][4][0][3][2][1][0].Value = _signedValue;
                    byte[] tempSort = pkcs7_signed_attribute_der[1][0][4][0][3].GetBytes();
                    tempSort[0] = 0x31;
                    byte[] hashA = md.ComputeHash(tempSort);
                    _signedValue = rsaFormatter.CreateSignature(hashA);
                    pkcs7_signed_attribute_der[1][0][4][0][5].Value = _signedValue;
                    string pkcsBase64str = Convert.ToBase64String(pkcs7_signed_attribute_der.GetBytes());

                    byte[] temp = new byte[20];
                    Buffer.BlockCopy(_privateKeyInfoByte, _privateKeyInfoByte.Length - 20, temp, 0, 20);

                    string signKeyStr = Convert.ToBase64String(temp);
                    _result = pkcsBase64str + strSeparator + signKeyStr;
                } catch (Exception e) {
					Logger.Instance.WriteException(e);
                    throw new Exception(ERRMSG.ESE5010 + "[PkiEncError]" + e.Message);
                }
            } else {
                throw new InvalidArgumentException(ERRMSG.EIE2020);     // 인증서 비밀번호 틀림
            }
            return _result;
        }
        #endregion
        #region 델피노 전용 인증서 자료 만들기
        private ASN1 PKCS7DelfinoCase(X509Certificate2 certPub) {
            string _S = string.Empty;
            if (string.IsNullOrEmpty(this.strDelfinoServerDateTime)) {
                //'현재 시간
                DateTime tempTime = DateTime.Now;
                _S = tempTime.ToString("yyyyMMddHHmmss").Substring(2) + "Z";
            } else {
                //'서버 시간
                double numTime = 0;
                if (!double.TryParse(strDelfinoServerDateTime, out numTime)) {
					Logger.Instance.WriteLine(strDelfinoServerDateTime);
                    throw new Exception(ERRMSG.ESE5010 + "[서버시간]");
                }
                
                DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                startTime = startTime.AddSeconds(numTime);
                _S = startTime.ToString("yyyyMMddHHmmss").Substring(2) + "Z";
            }
            byte[] tempByte = null;
            //'**DER인코딩
            ASN1 pkcs7Oid3 = ASN1Convert.FromOid("1.2.840.113549.1.7.2");

            byte[] buBuffer = null;
            buBuffer = new byte[1];
            buBuffer[0] = 0x01;
            ASN1 Version3 = new ASN1(0x02, buBuffer);

            ASN1 sha256Oid1 = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");
            byte[] noCA = new byte[0];
            ASN1 sha256NullAuthority = new ASN1(0x05, noCA);
            ASN1 sha256the = new ASN1(48); //sequence
            sha256the.Add(sha256Oid1);
            sha256the.Add(sha256NullAuthority);
            ASN1 sha256all = new ASN1(49);
            sha256all.Add(sha256the);

            ASN1 pkcs7Identifier2 = ASN1Convert.FromOid("1.2.840.113549.1.7.1");
            ASN1 pkcs7DataOctet = new ASN1(0x04);
            ASN1 pkcs7data = new ASN1(0xa0);
            pkcs7data.Add(pkcs7DataOctet);
            ASN1 pkcs7ContentInfo = new ASN1(48);
            pkcs7ContentInfo.Add(pkcs7Identifier2);
            pkcs7ContentInfo.Add(pkcs7data);

            ASN1 certInfo = new ASN1(0xa0, certPub.RawData);
            ASN1 signerInfo = new ASN1(48);
            byte[] kVal = new byte[1];
            kVal[0] = 0x01;
            ASN1 version = new ASN1(0x02, kVal);

            ASN1 issuerCN1 = ASN1Convert.FromOid("2.5.4.6");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[3].Split('=')[1]);
            ASN1 issuerCN2 = new ASN1(0x13, tempByte);
            ASN1 issuerCN = new ASN1(0x30);
            issuerCN.Add(issuerCN1);
            issuerCN.Add(issuerCN2);
            ASN1 issuerC1 = new ASN1(0x31);
            issuerC1.Add(issuerCN);

            ASN1 issuerO1 = ASN1Convert.FromOid("2.5.4.10");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[2].Split('=')[1]);
            ASN1 issuerO2 = new ASN1(0x0c, tempByte);
            ASN1 issuerO = new ASN1(0x30);
            issuerO.Add(issuerO1);
            issuerO.Add(issuerO2);
            ASN1 issuerOIdentifire = new ASN1(0x31);
            issuerOIdentifire.Add(issuerO);

            ASN1 issuerOU1 = ASN1Convert.FromOid("2.5.4.11");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[1].Split('=')[1]);
            ASN1 issuerOU2 = new ASN1(0x0c, tempByte);
            ASN1 issuerOU = new ASN1(0x30);
            issuerOU.Add(issuerOU1);
            issuerOU.Add(issuerOU2);
            ASN1 issuerOUIdentifire = new ASN1(0x31);
            issuerOUIdentifire.Add(issuerOU);

            ASN1 issuerCnIdentifier = ASN1Convert.FromOid("2.5.4.3");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[0].Split('=')[1]);
            ASN1 issuerCnIden2 = new ASN1(0x0c, tempByte);
            ASN1 issuerCnIden = new ASN1(0x30);
            issuerCnIden.Add(issuerCnIdentifier);
            issuerCnIden.Add(issuerCnIden2);
            ASN1 issuerCnIdentifierIden = new ASN1(0x31);
            issuerCnIdentifierIden.Add(issuerCnIden);

            ASN1 issuerInfo = new ASN1(0x30);
            issuerInfo.Add(issuerC1);
            issuerInfo.Add(issuerOIdentifire);
            issuerInfo.Add(issuerOUIdentifire);
            issuerInfo.Add(issuerCnIdentifierIden);

            ASN1 serialNumber = new ASN1(0x02, Hex2Byte(certPub.GetSerialNumberString()));
            ASN1 issuerAndNoInfo = new ASN1(0x30);
            issuerAndNoInfo.Add(issuerInfo); //cn,o,ou,c 있는곳
            issuerAndNoInfo.Add(serialNumber);

            ASN1 sha256Oid2 = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");
            byte[] sha256NoneByte = new byte[0];
            ASN1 sha256OidNoneHash = new ASN1(0x05, sha256NoneByte);
            ASN1 sha256Oid3 = new ASN1(48);
            sha256Oid3.Add(sha256Oid2);
            sha256Oid3.Add(sha256OidNoneHash);

            ASN1 contentTypeSet = new ASN1(49);
            contentTypeSet.Add(ASN1Convert.FromOid("1.2.840.113549.1.7.1"));
            ASN1 pkcs7_CertificateAll = new ASN1(48);
            pkcs7_CertificateAll.Add(ASN1Convert.FromOid("1.2.840.113549.1.9.3"));
            pkcs7_CertificateAll.Add(contentTypeSet);

            tempByte = Encoding.UTF8.GetBytes(_S);
            ASN1 signingTime = new ASN1(0x17, tempByte);
            ASN1 tempASN1 = new ASN1(0x31);
            tempASN1.Add(signingTime);
            ASN1 pkcs7_signed_attribute = new ASN1(48);
            pkcs7_signed_attribute.Add(ASN1Convert.FromOid("1.2.840.113549.1.9.5"));
            pkcs7_signed_attribute.Add(tempASN1);

            tempASN1 = new ASN1(0x31);
            tempASN1.Add(new ASN1(4));
            ASN1 messageDigest = new ASN1(48);
            messageDigest.Add(ASN1Convert.FromOid("1.2.840.113549.1.9.4"));
            messageDigest.Add(tempASN1);

            ASN1 authenticatedAttributes = new ASN1(0xA0);
            authenticatedAttributes.Add(pkcs7_CertificateAll);
            authenticatedAttributes.Add(pkcs7_signed_attribute);
            authenticatedAttributes.Add(messageDigest);

            ASN1 rsaOid = ASN1Convert.FromOid("1.2.840.113549.1.1.1");
            byte[] rsaNoneByte = new byte[0];
            ASN1 rsaNone = new ASN1(5, rsaNoneByte);
            ASN1 rsaEncryption = new ASN1(48);
            rsaEncryption.Add(rsaOid);
            rsaEncryption.Add(rsaNone);
            ASN1 encryptedDigest = new ASN1(4);

            signerInfo.Add(version);
            signerInfo.Add(issuerAndNoInfo); //cn,o,ou,o, issuerInfo
            signerInfo.Add(sha256Oid3);
            signerInfo.Add(authenticatedAttributes);
            signerInfo.Add(rsaEncryption);
            signerInfo.Add(encryptedDigest);
            ASN1 signerInfoSet = new ASN1(49);
            signerInfoSet.Add(signerInfo);

            ASN1 signedData = new ASN1(48);
            signedData.Add(Version3);
            signedData.Add(sha256all);
            signedData.Add(pkcs7ContentInfo);
            signedData.Add(certInfo);
            signedData.Add(signerInfoSet);

            ASN1 pkcs7Tag = new ASN1(0xA0);
            pkcs7Tag.Add(signedData);
            ASN1 pkcs7Seq_der = new ASN1(48);
            pkcs7Seq_der.Add(pkcs7Oid3);
            pkcs7Seq_der.Add(pkcs7Tag);
            return pkcs7Seq_der;
        }
        #endregion
        #endregion
        #region 금결원 전용 인증서 자료 만들기
        private string xecByteCertAuth(string strInputNonce, string strCertPW, string strBytePubCert, string strBytePkiCert, string sOption) {
            string _result = string.Empty;
            string _pubSerial = string.Empty;

            #region 인증서 정보 확인
            byte[] _pubBytes = null;
            byte[] _pkiFileBytes = null;
            byte[] _pkBytes = null;
            string _encryptedKeyAlgorithm = string.Empty;
            byte[] _encryptedKeySalt = null;
            int _encryptedKeyIterationCount = 0;
            byte[] _encryptedKeyData = null;
            byte[] _encryptedKeyIV = null;
            X509Certificate2 certPubInfo = null;
            try {
                _pubBytes = Convert.FromBase64String(strBytePubCert);
                _pkiFileBytes = Convert.FromBase64String(strBytePkiCert);
                certPubInfo = new X509Certificate2(_pubBytes);
                PKCS8.EncryptedPrivateKeyInfo encPkcsInfo = new PKCS8.EncryptedPrivateKeyInfo(_pkiFileBytes);
                _pubSerial = certPubInfo.SerialNumber;       //저장되어있지 않은 일련번호
                _encryptedKeyAlgorithm = encPkcsInfo.Algorithm;
                _encryptedKeySalt = encPkcsInfo.Salt;
                _encryptedKeyIterationCount = encPkcsInfo.IterationCount;
                _encryptedKeyData = encPkcsInfo.EncryptedData;
                _encryptedKeyIV = encPkcsInfo.IV;
				_pkBytes = System.Text.Encoding.UTF8.GetBytes(strCertPW);
			} catch (Exception e) {
				Logger.Instance.WriteException(e);
                throw new Exception(ERRMSG.ESE5010 + "[CertFileRead]" + e.Message);
            }
			#endregion

			#region 개인키 정보 확인

			byte[] _privateKeyInfoByte = null;
            _privateKeyInfoByte = GetSymAlgorithm(_encryptedKeyAlgorithm, _pkBytes, _encryptedKeySalt, _encryptedKeyIterationCount, _encryptedKeyIV, _encryptedKeyData);

            if (_privateKeyInfoByte != null) {
                try {
                    PKCS8.PrivateKeyInfo privateKey = new PKCS8.PrivateKeyInfo(_privateKeyInfoByte);
                    RSACryptoServiceProvider rsaSys = (RSACryptoServiceProvider)PKCS8.PrivateKeyInfo.DecodeRSA(privateKey.PrivateKey);

                    byte[] _signedValue = null;
                    byte[] nonceValue = null;

                    ASN1 pkcs7_signed_attribute_der = PKCS7XecureCase(certPubInfo, sOption);

                    RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(rsaSys);
                    rsaFormatter.SetHashAlgorithm("SHA256");
                    HashAlgorithm md = HashAlgorithm.Create("SHA256");

                    if (string.IsNullOrEmpty(sOption)) {
                        pkcs7_signed_attribute_der[1][0][2][1][0].Value = System.Text.Encoding.UTF8.GetBytes(strInputNonce);
                        nonceValue = pkcs7_signed_attribute_der[1][0][2][1][0].Value;
                    } else {
                        nonceValue = System.Text.Encoding.UTF8.GetBytes(strInputNonce);
                    }

                    byte[] hashA = md.ComputeHash(nonceValue);
                    _signedValue = rsaFormatter.CreateSignature(hashA);
                    pkcs7_signed_attribute_der[1][0][4][0][4].Value = _signedValue;
                    _result = this.Byte2Hex(pkcs7_signed_attribute_der.GetBytes(), "").ToLower();
                } catch (Exception e) {
					Logger.Instance.WriteException(e);
                    throw new Exception(ERRMSG.ESE5010 + "[PkiEncError]" + e.Message);
                }

                try {
                    if (!string.IsNullOrEmpty(sCert)) {
                        _pubBytes = Convert.FromBase64String(sCert.Replace("-----BEGIN CERTIFICATE-----", "").Replace("-----END CERTIFICATE-----", ""));
                        certPubInfo = new X509Certificate2(_pubBytes);
                        RSACryptoServiceProvider rsaSys = (RSACryptoServiceProvider)certPubInfo.PublicKey.Key;
                        RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();
                        byte[] keySeed = new byte[16];
                        rnd.GetBytes(keySeed);

                        byte[] rsaEncKey = rsaSys.Encrypt(keySeed, false);
                        _result = _result + strSeparator + this.Byte2Hex(rsaEncKey, "").ToLower();

                        byte[] nPin = new byte[32];
                        Buffer.BlockCopy(_privateKeyInfoByte, _privateKeyInfoByte.Length - 23, nPin, 4, 23);
                        nPin[0] = 0x30;
                        nPin[1] = 0x19;
                        nPin[2] = 0x13;
                        nPin[3] = 0x00;
                        for (int i = 27; i < nPin.Length; i++) {
                            nPin[i] = 0x05;
                        }

                        SEED cipher = new SEED();
                        cipher.KeyBytes = keySeed;
                        cipher.ModType = SEED.MODE.AI_ECB;
                        cipher.PadType = SEED.PADDING.AI_NO_PADDING;

                        byte[] pBuf = new byte[16];
                        Buffer.BlockCopy(nPin, 0, pBuf, 0, 16);
                        rsaEncKey = cipher.Encrypt(pBuf);
                        _result = _result + this.Byte2Hex(rsaEncKey, "").ToLower();
                        Buffer.BlockCopy(nPin, 16, pBuf, 0, 16);
                        pBuf = this.XORArray(rsaEncKey, pBuf);
                        rsaEncKey = cipher.Encrypt(pBuf);
                        _result = _result + this.Byte2Hex(rsaEncKey, "").ToLower();
                    }
                } catch (Exception e) {
					Logger.Instance.WriteException(e);
                    throw new Exception(ERRMSG.ESE5010 + "[VID]");
                }
            } else {
                throw new InvalidArgumentException(ERRMSG.EIE2020);     // 인증서 비밀번호 틀림
            }
			#endregion
			return _result;
        }
        private ASN1 PKCS7XecureCase(X509Certificate2 certPub, string sOption) {
            byte[] sVal = null;
            ASN1 oID = ASN1Convert.FromOid("1.2.840.113549.1.7.2");
            sVal = new byte[1];
            sVal[0] = 0x01;
            ASN1 version = new ASN1(0x02, sVal);
            ASN1 sha256oId = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");
            byte[] noCA = new byte[0];
            ASN1 sha256NullAuthority = new ASN1(0x05, noCA);
            ASN1 sha256Algorithm = new ASN1(0x30);
            sha256Algorithm.Add(sha256oId);
            sha256Algorithm.Add(sha256NullAuthority);
            ASN1 digestAlgorithm = new ASN1(0x31);
            digestAlgorithm.Add(sha256Algorithm);

            ASN1 dataOId = ASN1Convert.FromOid("1.2.840.113549.1.7.1");
            ASN1 nonceOctet = new ASN1(0x04);
            ASN1 nonceTag = new ASN1(0xA0);
            nonceTag.Add(nonceOctet);

            ASN1 contentInfo = new ASN1(0x30);
            contentInfo.Add(dataOId);
            if (string.IsNullOrEmpty(sOption)) {
                contentInfo.Add(nonceTag);
            }

            ASN1 certBytes = new ASN1(0xA0, certPub.RawData);
            ASN1 certInfo = new ASN1(0x30);

            sVal = new byte[1];
            sVal[0] = 0x01;
            ASN1 certVersion = new ASN1(0x02, sVal);
            ASN1 issuerCN1 = ASN1Convert.FromOid("2.5.4.6");
            byte[] tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[3].Split('=')[1]);
            ASN1 issuerCN2 = new ASN1(0x13, tempByte);
            ASN1 issuerCN = new ASN1(0x30);
            issuerCN.Add(issuerCN1);
            issuerCN.Add(issuerCN2);
            ASN1 issuerC1 = new ASN1(0x31);
            issuerC1.Add(issuerCN);

            ASN1 issuerO1 = ASN1Convert.FromOid("2.5.4.10");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[2].Split('=')[1]);
            ASN1 issuerO2 = new ASN1(0x0c, tempByte);
            ASN1 issuerO = new ASN1(0x30);
            issuerO.Add(issuerO1);
            issuerO.Add(issuerO2);
            ASN1 issuerOIdentifire = new ASN1(0x31);
            issuerOIdentifire.Add(issuerO);

            ASN1 issuerOU_1 = ASN1Convert.FromOid("2.5.4.11");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[1].Split('=')[1]);
            ASN1 issuerOU_2 = new ASN1(0x0c, tempByte);
            ASN1 issuerOU = new ASN1(0x30);
            issuerOU.Add(issuerOU_1);
            issuerOU.Add(issuerOU_2);
            ASN1 issuerOUIdentifire = new ASN1(0x31);
            issuerOUIdentifire.Add(issuerOU);

            ASN1 issuerCnIdentifier = ASN1Convert.FromOid("2.5.4.3");
            tempByte = System.Text.Encoding.UTF8.GetBytes(certPub.Issuer.Split(',')[0].Split('=')[1]);
            ASN1 issuerCnIden2 = new ASN1(0x0c, tempByte);
            ASN1 issuerCnIden = new ASN1(0x30);
            issuerCnIden.Add(issuerCnIdentifier);
            issuerCnIden.Add(issuerCnIden2);
            ASN1 issuerCnIdentifierIden = new ASN1(0x31);
            issuerCnIdentifierIden.Add(issuerCnIden);

            ASN1 issuerInfo = new ASN1(0x30);
            issuerInfo.Add(issuerC1);
            issuerInfo.Add(issuerOIdentifire);
            issuerInfo.Add(issuerOUIdentifire);
            issuerInfo.Add(issuerCnIdentifierIden);
            ASN1 serialNumber = new ASN1(0x02, this.Hex2Byte(certPub.GetSerialNumberString()));
            ASN1 issuerAndNo = new ASN1(0x30);
            issuerAndNo.Add(issuerInfo);
            issuerAndNo.Add(serialNumber);

            ASN1 oId_algorithm = ASN1Convert.FromOid("2.16.840.1.101.3.4.2.1");
            byte[] noSVal = new byte[0];
            ASN1 noneSval = new ASN1(5, noSVal);
            ASN1 oid_Nonehash = new ASN1(0x30);
            oid_Nonehash.Add(oId_algorithm);
            oid_Nonehash.Add(noneSval);

            ASN1 oIdRSA = ASN1Convert.FromOid("1.2.840.113549.1.1.1");
            byte[] noValArr = new byte[0];
            ASN1 noneValEnc = new ASN1(5, noValArr);
            ASN1 rsaEncryption = new ASN1(0x30);
            rsaEncryption.Add(oIdRSA);
            rsaEncryption.Add(noneValEnc);
            ASN1 rsaEncryptedDigest = new ASN1(0x04);

            certInfo.Add(certVersion);
            certInfo.Add(issuerAndNo);
            certInfo.Add(oid_Nonehash);
            certInfo.Add(rsaEncryption);
            certInfo.Add(rsaEncryptedDigest);

            ASN1 signerInfoSet = new ASN1(0x31);
            signerInfoSet.Add(certInfo);

            ASN1 pkcs7Signed_Seq = new ASN1(0x30);
            pkcs7Signed_Seq.Add(version);
            pkcs7Signed_Seq.Add(digestAlgorithm);
            pkcs7Signed_Seq.Add(contentInfo);
            pkcs7Signed_Seq.Add(certBytes);
            pkcs7Signed_Seq.Add(signerInfoSet);

            ASN1 pkcs7_signed_attribute_der = new ASN1(0xA0);
            pkcs7_signed_attribute_der.Add(pkcs7Signed_Seq);

            ASN1 pkcs7Seq = new ASN1(0x30);
            pkcs7Seq.Add(oID);
            pkcs7Seq.Add(pkcs7_signed_attribute_der);
            return pkcs7Seq;
        }
        #endregion
    }
}
