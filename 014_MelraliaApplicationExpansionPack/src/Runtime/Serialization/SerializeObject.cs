using System;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Melralia.Application.ExpansionPack.Runtime.Serialization {
	/// <summary>
	/// 직렬화 가능한 객체의 기본 클래스
	/// </summary>
	[Serializable]
	public abstract class SerializeObject {
		/// <summary>
		/// Tag is serialized with the object, so any value assigned must itself be serializable or
		/// BinarySerialize throws.
		/// </summary>
		private object t;

		/// <summary>
		/// 기타 정보를 가져오거나 설정한다.
		/// </summary>
		public object Tag {
			get { return t; }
			set { t = value; }
		}

		/// <summary>
		/// 이진 직렬화하여 스트림으로 전환한다.
		/// </summary>
		public byte[] BinarySerialize() {
			byte[] buffer = null;
			MemoryStream stream = new MemoryStream();
			// 바이너리 직렬화 이용하여 스트림에 저장
			BinaryFormatter bf = new BinaryFormatter();
			// Derived classes need their own [Serializable] attribute, since the attribute is not
			// inherited.
			bf.Serialize(stream, this);
			// 파일에 저장 위하여 바이트 배열에 넣어준다.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			buffer = stream.ToArray();
			stream.Close();

			return buffer;
		}

		/// <summary>
		/// 전달된 버퍼를 역직렬화하여 개체로 전환한다.
		/// </summary>
		/// <param name="buffers"></param>
		/// <returns></returns>
		public static SerializeObject BinaryDeserialize(byte[] buffers) {
			MemoryStream stream = new MemoryStream(buffers);
			BinaryFormatter deserializer = new BinaryFormatter();
			// Throws InvalidCastException if the buffer holds an object that does not derive from
			// SerializeObject.
			SerializeObject resultObject = (SerializeObject)deserializer.Deserialize(stream);
			stream.Close();
			return resultObject;
		}
	}
}
