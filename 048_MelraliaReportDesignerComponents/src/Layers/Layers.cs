using System;
using System.Collections;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Bands;
using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.Layers
{
	/// <summary>
	/// 레이어 리스트
	/// </summary>
    [XmlInclude(typeof(Layer))]
    public class Layers : IEnumerable, IDisposable
	{
        bool _disposed;
		ArrayList _layerList;

		/// <summary>
		/// 생성자
		/// </summary>
		public Layers()
		{
			_layerList = new ArrayList();
		}

		/// <summary>
		/// 인덱서
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Layer this[int index]
		{
			get
			{
				if(index < 0 || index >= _layerList.Count)
				{
					return null;
				}
				else
				{
					return (Layer)_layerList[index];
				}
			}
		}

		/// <summary>
		/// Layers 를 복사한다.
		/// </summary>
		/// <returns></returns>
		public Layers Clone()
		{
			Layers clonedLayers = new Layers();

			foreach(Layer objLayer in _layerList)
			{
				clonedLayers.Add(objLayer.Clone());
			}

			return clonedLayers;
		}

		/// <summary>
		/// 인덱서
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public Layer this[string name]
		{
			get
			{
				Layer lay = null;

				// When no name matches, the last layer checked is returned. The result is null
				// only for an empty list.
				int Matches = _layerList.Count;

				if (Matches > 0)
				{
					for (int i = 0; i < Matches; i++)
					{
						lay = _layerList[i] as Layer;

						if (lay.Name.Equals(name))
						{
							return lay;
						}
					}
				}

				return lay;
			}
		}

		/// <summary>
		/// 레이어에서 활성화 레이어
		/// </summary>
		public Layer ActiveLayer
		{
			get{return this[ActiveLayerIndex];}
		}

		/// <summary>
		/// 레이어 리스트에서 활성화 레이어 인덱스
		/// </summary>
		public int ActiveLayerIndex
		{
			get
			{
				// Gives the first active layer. With none active it returns Count, and ActiveLayer
				// then gives null.
				int i = 0;
				foreach(Layer layer in _layerList)
				{
					if(layer.IsActive)
						break;
					i++;
				}

				return i;
			}
		}


		/// <summary>
		/// 갯수
		/// </summary>
		public int Count
		{
			get{return _layerList.Count;}
		}

		/// <summary>
		/// 레이어 추가
		/// </summary>
		/// <param name="layerName"></param>
		/// <param name="isActive"></param>
		public void CreateNewLayer(string layerName, bool isActive)
		{
			Layer newLayer = new Layer();

			// A new layer is always visible and starts with an empty BandList.
			newLayer.IsVisible = true;
			newLayer.IsActive = isActive;
			newLayer.Name = layerName;
			newLayer.Bands = new BandList();

			Add(newLayer);
		}

		/// <summary>
		/// layer 추가
		/// </summary>
		/// <param name="obj"></param>
		public void Add(object obj)
		{
			_layerList.Add(obj);
		}

		/// <summary>
		/// 활성화 레이어 설정
		/// </summary>
		/// <param name="p"></param>
		public void SetActiveLayer(int p)
		{
			// Selecting the current active layer, or an index out of range, changes nothing.
			if (ActiveLayerIndex == p) return;

			if (p > -1 && p < _layerList.Count)
			{	
                //Layer 가 아무런 객체가 없을때 처리되지 않는것을 보완
                //Layer 에 들어 있는 객체가 아니면 처리되지 않는다.
                if (ActiveLayer != null && ActiveLayer.Bands != null)
                {
                    // Band and control selections in the old layer are cleared so no selection
                    // remains in a layer that cannot be edited.
                    ActiveLayer.Bands.UnselectAll();


                    foreach (BandObject b in ActiveLayer.Bands)
                    {
                        if (b.ControlList != null)
                        {
                            b.ControlList.UnselectAll();
                        }
                    }
                }
				// The old flag must be cleared before the new one is set. ActiveLayerIndex returns
				// the first active layer, so setting the new flag first could make ActiveLayer
				// refer to the new layer.
				if (ActiveLayer != null) ActiveLayer.IsActive = false;
				((Layer)_layerList[p]).IsActive = true;
				((Layer)_layerList[p]).IsVisible = true;
			}
		}

		/// <summary>
		/// 클리어
		/// </summary>
		/// <returns></returns>
		public bool Clear()
		{
			return true;
		}

		/// <summary>
		/// 그림
		/// </summary>
		/// <param name="e"></param>
		public void Draw(PaintEventArgs e)
		{
			// List order is paint order, so later layers are drawn over earlier ones. Hidden
			// layers are skipped.
			foreach(Layer layer in _layerList)
			{
				if(layer.IsVisible)
				{
					layer.Draw(e);
				}
			}
		}


		/// <summary>
		/// 열거자
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			foreach(Layer layer in _layerList)
			{
				yield return layer;
			}
		}
        
        #region IDisposable 멤버

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && _layerList != null)
                {
                    // Each layer disposes its own bands before the list is emptied.
                    foreach (Layer layer in _layerList)
                    {
                        layer.Dispose();
                    }

                    _layerList.Clear();
                }
            }
            this._disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }


        #endregion
    }
}
