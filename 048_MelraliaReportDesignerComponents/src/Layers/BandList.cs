using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.Components.Layers
{
	/// <summary>
	/// 밴드 리스트. <br/>
	/// </summary>
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandData))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandTail))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandTitle))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandSummary))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandDummyHeader))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandPageFooter))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandPageHeader))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandSubReport))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandDummy))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandBackGround))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandForeGround))]
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.Bands.BandDummyFooter))]
	[XmlRoot("BandList")]
	public class BandList : IEnumerable, ICloneable, IDisposable
	{
        bool _disposed;
		ArrayList _bandList;

		/// <summary>
		/// 생성자
		/// </summary>
		public BandList()
		{
			_bandList = new ArrayList();
		}

		/// <summary>
		/// 인덱서
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public BandObject this[int index]
		{
			get
			{
				if (index < 0 || index >= _bandList.Count)
				{
					return null;
				}
				else
				{
					return (BandObject)_bandList[index];
				}
			}
		}

		/// <summary>
		/// object 가 위치한 인덱스
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>위치한 인덱스</returns>
		public int IndexOf(object obj)
		{
			return _bandList.IndexOf(obj);
		}

		/// <summary>
		/// 밴드 수
		/// </summary>
		public int Count
		{
			get { return _bandList.Count; }
		}

		/// <summary>
		/// 클리어
		/// </summary>
		public void Clear()
		{
			_bandList.Clear();
		}
	 
		/// <summary>
		/// 선택된 밴드 삭제
		/// </summary>
		/// <returns></returns>
		public bool DeleteSelection()
		{
			// Walks from the last band to the first, so RemoveAt never shifts an index still to be
			// visited. `list` collects the bands below the current one that are kept, which are
			// the ones to pull up after a removal.
			bool deleted = false;
			float remove = 0;
			int count = _bandList.Count;

			ArrayList list = new ArrayList();
			for(int i=count-1;i>=0;i--)
			{
				((BandObject)_bandList[i]).ControlList.DeleteSelection();
				((BandObject)_bandList[i]).ChildHeaderBands.DeleteSelection();
				((BandObject)_bandList[i]).ChildFooterBands.DeleteSelection();

				// Reaching a background or foreground band returns false at once. Bands above it
				// are not visited, and InSequence is not run.
				if (_bandList[i] is BandBackGround || _bandList[i] is BandForeGround) return false;
				if(((BandObject)_bandList[i]).Selected)
				{
					// The height is read before removal. Example: A 0–100, B 100–150 selected, C
					// 150–250. C is kept first, then B's 50 moves C up to 100.
					remove = ((BandObject)_bandList[i]).Rectangle.Height;
					_bandList.RemoveAt(i);
					foreach(BandObject bandObj in list)
					{
						bandObj.Move(0, remove * -1);
					}

					deleted = true;
				}
				else
				{
					list.Add(_bandList[i]);
				}
			}
			// Positions are recomputed from 0 after all removals, so the per-band shifts above are
			// not the final layout.
			InSequence();	// 밴드들 위치를 연속으로
			return deleted;
		}
		
		/// <summary>
		/// 밴드리스트에   들어잇는 밴드 들을 그림
		/// </summary>
		/// <param name="e"></param>
		public void Draw(PaintEventArgs e)
		{
			int count = _bandList.Count;

			for (int i = count - 1; i >= 0; i--) // 밴드리스트를 거꾸로 돌려서 그리자. 나중에 그린것이 앞으로 온다.
			{
				BandObject band = (BandObject)_bandList[i];

				RectangleF clipRect;
				clipRect = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
				// X is reset to 0 so the horizontal test starts at the left edge and the check
				// depends mainly on vertical overlap.
				clipRect.X = 0;
				// Moves the clip into the band's own coordinates, the same space as
				// AllBandLocation. Bands outside it are not drawn.
				clipRect.Offset(-band.AbsoluteOffset.X, -band.AbsoluteOffset.Y);

				if (clipRect.IntersectsWith(new RectangleF(band.AllBandLocation, band.AllBandSize)))
				{
					band.Draw(e);
				}
			}
		}

		/// <summary>
		/// object 가 있는지 확인
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>포함여부</returns>
		public bool Contain(object obj)
		{
			return _bandList.Contains(obj);
		}

		/// <summary>
		/// object 를 lists에서 제거
		/// </summary>
		/// <param name="obj"></param>
		public void Remove(object obj)
		{
			_bandList.Remove(obj);
		}

		/// <summary>
		/// 바인딩 하기
		/// </summary>
		/// <param name="dzPrintInfo"></param>
		internal void DrawBinding(DzPrintInfo dzPrintInfo)
		{
			foreach (BandObject band in _bandList)
			{
				// D타입이면서 master 가 있고, master 와 같은 수준이면, 처리하지 않는다.
				if (band is BandData && ((BandData)band).IsDetailBand && ((BandData)band).MasterBand != null && band.Parent.GetType() == ((BandData)band).MasterBand.Parent.GetType())
					continue;

				band.DrawBinding(dzPrintInfo);
				// Stops at the first band that sets HasMoreReport, so later bands are not bound in
				// this pass.
				if (dzPrintInfo.HasMoreReport)
					return;
			}
		}

		/// <summary>
		/// Index 기준으로 원하는 Band를 UP시킨다.
		/// </summary>
		/// <param name="obj"></param>
		public void MoveUpInList(BandObject obj,bool isfirst)
		{

			// Only Location.Y is swapped with the neighbour. The indexer returns null at either
			// end, so an edge band keeps its position. The Sort below then reorders the list by
			// the new Y.
			int nIndex = _bandList.IndexOf(obj);
			
			// 뒤에 밴드가 있을때만
			if (this[nIndex - 1] != null)
			{
				float temp = obj.Location.Y;
				obj.Location.Y = this[nIndex - 1].Location.Y;
				this[nIndex - 1].Location.Y = temp;
			}

			if(isfirst)
			{
				// A group header and footer move in opposite directions to keep them mirrored. The
				// partner is moved with isfirst false so it does not move this band back.
				if(obj is BandGroupFooter)
				{
					BandGroupHeader header = ((BandData)obj.Parent).GetSameGroupHeader((BandGroupFooter)obj);
					((BandData)header.Parent).ChildHeaderBands.MoveDownInList(header,false);
				}

				if(obj is BandGroupHeader)
				{
					BandGroupFooter footer = ((BandData)obj.Parent).GetSameGroupFooter((BandGroupHeader)obj);
					((BandData)footer.Parent).ChildFooterBands.MoveDownInList(footer,false);
				}
			}
			// The band itself is passed as the IComparer, so ordering comes from BandObject's
			// comparison.
			_bandList.Sort(obj);
		}

		/// <summary>
		/// Index 기준으로 원하는 Band를 DOWN시킨다.
		/// </summary>
		/// <param name="obj"></param>
		public void MoveDownInList(BandObject obj,bool isfirst)
		{
			// Lists 사느이 obj index 검색
			int nIndex = _bandList.IndexOf(obj);

			// 앞에 밴드가 있을때만
			if (this[nIndex + 1] != null)
			{
				float temp = obj.Location.Y;
				obj.Location.Y = this[nIndex + 1].Location.Y;
				this[nIndex + 1].Location.Y = temp;

			}

			if(isfirst)
			{
				if(obj is BandGroupFooter)
				{
					BandGroupHeader header = ((BandData)obj.Parent).GetSameGroupHeader((BandGroupFooter)obj);
					((BandData)header.Parent).ChildHeaderBands.MoveUpInList(header,false);
				}

				if(obj is BandGroupHeader)
				{
					BandGroupFooter footer = ((BandData)obj.Parent).GetSameGroupFooter((BandGroupHeader)obj);
					((BandData)footer.Parent).ChildFooterBands.MoveUpInList(footer,false);
				}
			}
			_bandList.Sort(obj);
		}

		/// <summary>
		/// 밴드 리스트에 들어 있는 밴드 들의 위치와 컨트롤 위치를 연속되게 변경
		/// </summary>
		public void InSequence()
		{
			// Stacks bands from 0, each starting where the previous one's full extent ends.
			// Example: extents 100 and 50 put the second band at 100 and the next at 150.
			float position = 0;

			foreach(BandObject obj in _bandList)
			{
				obj.InSequence(position);
				position = (obj.AllBandLocation.Y+obj.AllBandSize.Height);

				// 밴드 추가시에 상위컨테이너(고유밴드제외)의 크기 갱신
				if(obj.Parent is Report && obj.Parent.Size.Height < (obj.AllBandLocation.Y + obj.AllBandSize.Height))
				{
					// An exact Report grows by one RealSize height at a time. Example: 1000 high,
					// RealSize 1000, content to 1200, result 2000. A Report subclass is set to the
					// band bottom.
					if(obj.Parent.GetType() == typeof(Report))
					{
						obj.Parent.Size.Height += ((Report)obj.Parent).RealSize.Height;
					}
					else
					{
						obj.Parent.Size.Height = obj.AllBandLocation.Y + obj.AllBandSize.Height;
					}
				}
			}
		}

		/// <summary>
		/// 밴드 객체 추가
		/// </summary>
		/// <param name="obj"></param>
		public void Add(object obj)
		{
			_bandList.Add(obj);
			// Sorted after every add, so insertion order is never kept.
			_bandList.Sort(obj as BandObject);
		}


		/// <summary>
		/// BandList 에서 Index 제거
		/// </summary>
		/// <param name="i"></param>
		public void RemoveAt(int i)
		{
			_bandList.RemoveAt(i);
		}

		/// <summary>
		/// Band 리스트에서 해당 Band 를 원하는  Band 로 교체한다.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="componentsObject"></param>
		public void Replace(int index, ComponentsObject componentsObject)
		{
			// An out-of-range index leaves the list unchanged, but the layout is still recomputed.
			if (index >= 0 && index < _bandList.Count)
			{
				_bandList.RemoveAt(index);
				_bandList.Insert(index, componentsObject);
			}
			this.InSequence();

		}

		/// <summary>
		/// 전체 선택해재
		/// </summary>
		public void UnselectAll()
		{
			foreach(BandObject b in _bandList)
			{
				b.Selected = false;
			}
		}

		/// <summary>
		/// 전체 선택
		/// </summary>
		public void SelectAll()
		{
			foreach(BandObject b in _bandList)
			{
				b.Selected = true;
			}
		}

		/// <summary>
		/// 사각형 영역 내에 있는 밴드 객체 선택
		/// </summary>
		/// <param name="rectangle"></param>
		public void SelectInRectangle(Rectangle rectangle)
		{
			UnselectAll();

			foreach(BandObject b in _bandList)
			{
				if(b.IntersectsWith(rectangle))
				{
					b.Selected = true;
				}
			}
		}

		/// <summary>
		/// 밴드 제거
		/// </summary>
		/// <param name="bandId"></param>
		public void RemoveFormId(string bandId)
		{
			foreach(BandObject bb in _bandList)
			{
				if(bb.Id == bandId)
				{	
					int indx = this.IndexOf(bb);
					this.RemoveAt(indx);					
					// The break is required. Removing from an ArrayList inside its foreach makes
					// the next MoveNext throw InvalidOperationException.
					break;
				}
			}	
		}
	
		/// <summary>
		/// 밴드 배열
		/// </summary>
		/// <returns></returns>
		public BandObject[] ToArray()
		{
			System.Collections.Generic.List<BandObject> result = new System.Collections.Generic.List<BandObject>();

			foreach (BandObject o in _bandList.ToArray())
			{
				result.Add(o);
			}

			return result.ToArray();
		}

		/// <summary>
		/// 인덱스로 선택된 개체 찾기
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public BandObject GetSelectedObject(int index)
		{
			// index counts only selected bands in list order, so 0 is the first selected band. The
			// result is null when fewer are selected.
			int selectIndex = -1;

			foreach(BandObject obj in _bandList)
			{
				if(obj.Selected)
				{
					selectIndex ++;

					if(selectIndex == index)
					{
						return obj;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 열거자.
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// Enumerates the live list, so adding or removing bands during a foreach throws.
			foreach(BandObject bandObj in _bandList)
			{
				yield return bandObj;
			}
		}


        #region ICloneable 멤버

        public object Clone()
        {
            // Each band is cloned, and Add re-sorts, so the copy's order comes from the comparer.
            BandList bandList = new BandList();
            foreach (BandObject bandObj in _bandList)
            {
                bandList.Add(bandObj.Clone());
            }
            return bandList;
        }

        #endregion


        #region IDisposable 멤버

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    foreach (BandObject bandObj in _bandList)
                    {
                        bandObj.Dispose();
                    }

                    if (_bandList != null)
                    {
                        _bandList.Clear();
                    }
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
